/*
 * Backs the tab that lists physical and juridical persons. It loads PersonView rows for the chosen
 * inspectorate and the active-only filter into DataCollection, builds the toolbar, and sends each
 * command to an edit, operation, print, guard-control or import form on the view. The constructor
 * fills the activity-type, person-group and inspectorate lists and picks the starting inspectorate
 * before it sets _initialized, so the setters it runs load nothing and one final RefreshCollection
 * does the first load. Changing SelectedInspectorate or OnlyActive reloads the whole list, while
 * edit and add callbacks refresh a single row through RefreshCollectionById. Most actions work on
 * SelectedItem; merge and bulk guard control work on rows whose IsChecked is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.Platform.DAL.Common;
using System.Windows.Controls;
using IS.DaldeNia.Platform.Core.Data;
using System.Windows.Data;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.DAL.Common;
using System.ComponentModel;
using IS.DaldeNia.Platform.Common;
using System.Collections.Specialized;
using System.Windows;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Operation.LoadFromExcelPhysicalPerson;
using IS.DaldeNia.UI.Registration.WinForms;
using IS.DaldeNia.UI.Stealing.WinForms;
using IS.DaldeNia.DAL.Stealing;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    /* Моделька закладки физических и юридических лиц*/
    public class PersonDataViewModel : AbstractDataViewModel<PersonView, PersonViewDAO, IPersonDataView>
    {
        /// <summary>
        /// Activity types from ActivityTypeDAO, with an extra "Все" entry of Id 0 inserted at index
        /// 0; this list feeds ActivityTypeCollection.
        /// </summary>
        private List<ActivityType> _activityTypeList;
        protected bool _initialized; //Инициализация класса - при ее окончании срабатывает RefreshCollection
        private Inspectorate _selectedInspectorate;
        private bool _onlyActive;
        /// <summary>
        /// The three group commands are created once in the constructor and reused by
        /// CreateToolBar, which clears and refills their child commands on every rebuild.
        /// </summary>
        private MyGroupCommand AddGroupCommand;
        private MyGroupCommand PrintGroupCommand;
        private MyGroupCommand ColorGroupCommand;

        /// <summary>
        /// Order matters here. SelectedInspectorate and OnlyActive are assigned while _initialized
        /// is still false, so their calls to RefreshCollection return at once, and the explicit
        /// RefreshCollection after the flag is set does the single initial load.
        /// PersonGroupCollection must also have a current item by then, or RefreshCollection loads
        /// nothing.
        /// </summary>
        public PersonDataViewModel(DataFormExecuteType executeType, IPersonDataView view)
            : base(view)
        {
            AddGroupCommand = new MyGroupCommand() { Caption = "Добавить", LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/add2_32.png"), SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/add2_16.png") };
            PrintGroupCommand = new MyGroupCommand() { Caption = "Печать", LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"), SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png") };
            ColorGroupCommand = new MyGroupCommand() { Caption = "Цвет", LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"), SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png") };
            //Сортировать в соответствии с этим критерием
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<string>(x => x.Name), ListSortDirection.Ascending));
            // Rows sort by Name first; Version and then Number only break ties between equal
            // names.
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<int?>(x => x.Version), ListSortDirection.Ascending));
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<long?>(x => x.Number), ListSortDirection.Ascending));
            //Собираем типы деятельности в выпадающий список
            _activityTypeList = GetDAO<ActivityTypeDAO>().GetAll();
            // Putting the "Все" entry at index 0 lets MoveCurrentToPosition(0) below start the
            // drop-down on it.
            _activityTypeList.Insert(0, new ActivityType("Все") { Id = 0 });
            //Добавляем значения в наблюдаемую коллекцию
            ActivityTypeCollection = new RangeListCollectionView(new List<ActivityType>());
            ActivityTypeCollection.Refresh(_activityTypeList);
            ActivityTypeCollection.MoveCurrentToPosition(0);
            // Both CurrentChanged handlers have empty bodies, so changing the group or activity
            // type selection does not reload the list by itself.
            ActivityTypeCollection.CurrentChanged += new EventHandler(ActivityTypeCollection_CurrentChanged);
            //Собираем группы в выпадающий список
            var pgList = GetDAO<PersonDAO>().GetPersonGroupList();
            // The current item of PersonGroupCollection gates RefreshCollection: while it is null
            // no rows are loaded.
            PersonGroupCollection = new RangeListCollectionView(pgList);
            PersonGroupCollection.CurrentChanged += new EventHandler(PersonGroupCollection_CurrentChanged);
            // The starting group is the first one with no ParentPersonGroupType; List.Find returns
            // null when none qualifies.
            PersonGroupCollection.MoveCurrentTo(pgList.Find(x => !x.ParentPersonGroupType.HasValue));
            PersonGroupCollection_CurrentChanged(PersonGroupCollection, null);
            #region Инспекции
            //Забрать все инспекции для выпадающего списка
            var listInspectorate = GetDAO<InspectorateDAO>().GetAll().OrderBy(x => x.Code).ToList();
            //Найти инспекцию с кодом 0
            var zeroInspectorate = listInspectorate.Where(x => x.Code == 0).FirstOrDefault();
            if (zeroInspectorate != null)
            //Переименовать 0 инспекцию, чтобы ее можно было выбирать в списке
            {
                zeroInspectorate.Name = "Торговые организации, введенные в областной инспекции";
            }
            // Holds every inspectorate sorted by Code, including the renamed code 0 entry, and is
            // the source the starting selection is looked up in.
            InspectorateList = new ListCollectionView(listInspectorate);

            // On a main installation the start comes from the client option
            // PersonFormInspectorate, which SaveInspectorateCode writes back. -2 takes the user's
            // own inspectorate, -1 means no inspectorate, and any other value is matched against
            // Inspectorate.Code. SingleOrDefault gives null when nothing matches and throws if
            // several entries do.
            if (Current.IsMain)
            {
                if (ClientOptionManager.PersonFormInspectorate == -2)
                {//Если опция пустая, забиваем ее текущей инспекцией данного пользователя
                    SelectedInspectorate = InspectorateList.SourceCollection.OfType<Inspectorate>().Where(x => x.Id == Current.Inspectorate_Id).SingleOrDefault();
                }
                else if (ClientOptionManager.PersonFormInspectorate == -1)
                {
                    SelectedInspectorate = null;
                }
                else
                {//Если не пустая опция
                    SelectedInspectorate = InspectorateList.SourceCollection.OfType<Inspectorate>().Where(x => x.Code == ClientOptionManager.PersonFormInspectorate).SingleOrDefault();
                }
            }
            else
            {
                //Проверяем включена ли опция Просмотр ввода торговых организаций другими инспекциями
                if (GetDAO<RegionOptionDAO>().Get(147).ValueData == "0")
                {//Опция выключена
                    // Region option 147 equal to "0" limits the start to the user's own
                    // inspectorate; any other value leaves SelectedInspectorate null, so no
                    // inspectorate id is passed to the loader.
                    SelectedInspectorate = InspectorateList.SourceCollection.OfType<Inspectorate>().Where(x => x.Id == Current.Inspectorate_Id).SingleOrDefault();
                }
                else
                {
                    SelectedInspectorate = null;
                }
            }
            #endregion
            // Attraction controls are visible unless region option 33 is exactly "0".
            AttractionVisiblity = GetDAO<RegionOptionDAO>().Get(33).ValueData != "0" ? true : false;
            OnlyActive = true;
            _initialized = true;
            // TabNumber chooses the PersonOperationPage that PersonOperation opens; 2 maps to
            // JuridicalPerson.
            TabNumber = 2;
            RefreshCollection();
        }

        /// <summary>
        /// Only main installations keep the choice. A null selection is stored as -1, otherwise the
        /// inspectorate Code, which must have a value. The constructor reads these same values back
        /// on the next start.
        /// </summary>
        public void SaveInspectorateCode()
        {
            if (Current.IsMain)
            {
                ClientOptionManager.PersonFormInspectorate = SelectedInspectorate != null ? SelectedInspectorate.Code.Value : -1;
                ClientOptionManager.Save();
            }
        }

        /// <summary>
        /// Public wrapper that lets callers outside the class run the protected UserHasRights check
        /// for domain type R.
        /// </summary>
        public bool GetUserRights<R>(string right) where R : DomainObject
        {
            return UserHasRights<R>(right);
        }

        private void PersonGroupCollection_CurrentChanged(object sender, EventArgs e)
        {

        }

        private void ActivityTypeCollection_CurrentChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Nothing happens without a selection. The edit is also not started when
        /// CheckGuardControlByPerson returns true for the selected id; otherwise the base edit flow
        /// runs.
        /// </summary>
        protected override void EditWithCheck()
        {
            if (SelectedItem == null)
            {
                return;
            }

            if (CheckGuardControlByPerson(SelectedItem.Id))
            {
                return;
            }
            base.EditWithCheck();
        }

        /// <summary>
        /// Returns the name of the row's activity type, or null when it has none. Single throws
        /// when the id has no entry, or more than one, in ActivityTypeCollection's source.
        /// </summary>
        public string GetPersonViewString(PersonView item)
        {
            if (item.ActivityType_Id.HasValue)
            {
                return ActivityTypeCollection.SourceCollection.OfType<ActivityType>().Single(x => x.Id == item.ActivityType_Id).Name;
            }
            return null;
        }

        public List<GibddDeprivation> listGibddDeprivation { get; set; }

        public ListCollectionView InspectorateList { get; set; }

        public Inspectorate SelectedInspectorate
        {
            get
            {
                return _selectedInspectorate;
            }
            set
            {
                // Comparison is by Id. Assigning another instance of the same inspectorate, or
                // null when it is already null, neither raises PropertyChanged nor reloads. A real
                // change reloads the whole list through RefreshCollection(null).
                if (_selectedInspectorate?.Id != value?.Id)
                {
                    _selectedInspectorate = value;
                    OnPropertyChanged(() => SelectedInspectorate);
                    RefreshCollection(null);
                }

            }
        }

        public bool OnlyActive
        {
            get
            {
                return _onlyActive;
            }
            set
            {
                // The setter reloads on every assignment, even with an unchanged value.
                // AskAndDelete reads the backing field to decide whether a deactivated row leaves
                // the list.
                _onlyActive = value;
                RefreshCollection();
            }
        }
        public int TabNumber { get; set; }

        public bool AttractionVisiblity { get; set; }

        public RangeListCollectionView PersonGroupCollection { get; private set; }

        public RangeListCollectionView ActivityTypeCollection { get; private set; }

        public RangeListCollectionView ActivityTypeWithSelectionCollection { get; private set; }

        #region Методы доступа

        /// <summary>
        /// Builds a new list on each read from the checked rows of DataCollection's source, which
        /// must be a List&lt;PersonView&gt;. Order follows the source list rather than the view's
        /// sort.
        /// </summary>
        public List<PersonView> SelectedItemsList
        {
            get
            {
                return (DataCollection.SourceCollection as List<PersonView>).Where(x => x.IsChecked).ToList();
            }
        }

        #endregion

        #region Панель инструментов

        /// <summary>
        /// A new command instance is built on every read; it is always enabled and opens operations
        /// for SelectedItem.
        /// </summary>
        MyCommand OperationCommand
        {
            get
            {
                return new MyCommand(Operation, true)
                {
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/document_gear_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/document_gear_16.png"),
                    Caption = "Операции лица",
                };
            }
        }

        private void Operation()
        {
            PersonOperation(SelectedItem);
        }

        /// <summary>
        /// A null person is ignored, so callers can pass the result of a lookup that may fail.
        /// Number and Version must have values, because .Value is read for the later-version check.
        /// </summary>
        private void PersonOperation(PersonView person)
        {
            if (person != null)
            {
                //проверяем версию
                var daoNumberVersion = GetDAO<PersonDAO>();
                var personNumber = person.Number.Value;
                // When PersonDAO reports a later version for this number and version, the user may
                // cancel; only a No answer stops here.
                if (daoNumberVersion.IsExistVersion(personNumber, person.Version.Value) && this._view.ShowMessage("У данного владельца существует более поздняя версия.\nПроведение операции по данной версии может привести к нарушению отчетности!!!\nПродолжить?"
                    , System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    return;
                }
                // On tab 1 only persons of the Physical group can be opened; others return without
                // a message.
                if (TabNumber == 1 && person.PersonGroup_Id != (long)PersonGroupType.Physical)//Если на закладке физических лиц и группа лица не физическое лицо
                {
                    return;
                }
                PersonOperationPage controlType;
                // Each tab number from 0 to 9 maps to one operation page. Any other value throws
                // NotSupportedException before a form opens.
                switch (TabNumber)
                {
                    case 0: controlType = PersonOperationPage.AllPersons; break;
                    case 1: controlType = PersonOperationPage.PhysicalPerson; break;
                    case 2: controlType = PersonOperationPage.JuridicalPerson; break;
                    case 3: controlType = PersonOperationPage.LetterControl; break;
                    case 4: controlType = PersonOperationPage.PrintingDocument; break;
                    case 5: controlType = PersonOperationPage.GuardControl; break;
                    case 6: controlType = PersonOperationPage.GuardControlByGibdd; break;
                    case 7: controlType = PersonOperationPage.UTMLimitationByFSSPControl; break;
                    case 8: controlType = PersonOperationPage.AttractionOperation; break;
                    case 9: controlType = PersonOperationPage.TaxiOperation; break;
                    default: throw new NotSupportedException("Неизвестный номер TabNumber.");
                }
                //93 – опция, которая вызывает сообщение о заполнении полей об удостоверении личности
                if (GetDAO<RegionOptionDAO>().Get(93).ValueData == "1")
                {
                    // The identity-document warning only informs: the operations form still opens
                    // after it, as it does after the passport message below.
                    if (person.IdentityDocumentType_Id != null)
                    {
                        if (string.IsNullOrEmpty(person.IdentityDocument) || string.IsNullOrEmpty(person.IdentityDocumentIssued) || person.IdentityDocumentIssueDate == null)
                        {
                            this._view.ShowMessage("Вы собираетесь открыть операции лица с незаполненными данными об удостоверении личности."
                               , "Внимание!", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                        }
                    }
                }

                string passportError = PersonHelper.CheckPassportExpiration(person);
                if (!string.IsNullOrEmpty(passportError))
                {
                    this._view.ShowMessage(passportError,System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                }

                // The form opens read-only for this row, and its callback reloads just that row by
                // id.
                _view.PersonOperationForm.Execute(ExecuteType.ReadOnly, person, item => RefreshCollectionById(item), controlType);
            }
        }

        /// <summary>
        /// Reads the stored record by id through its own UnitOfWork, disposed on return, rather
        /// than the row held in DataCollection.
        /// </summary>
        public bool CheckDeprivation(PersonView pw)
        {
            using (var uow = new UnitOfWork())
            {
                // A missing deprivation flag counts as not deprived.
                return new PersonViewDAO(uow).GetById(pw.Id).IsDeprivation.GetValueOrDefault();
            } 
        }

        #endregion

        #region Панель инструментов событий

        MyCommand NewVersionCommand
        {
            get
            {
                // Enabled only for users holding the "IN" right, and rebuilt on every read.
                return new MyCommand(NewVersion, UserHasRights("IN")) //ComponentCode
                {
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/document_exchange_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/document_exchange_16.png"),
                    Caption = "Создание новой версии",
                };
            }
        }

        private void NewVersion()
        {
            if (SelectedItem != null)
            {
                // Reloads the person without its item collections. Its runtime type chooses the
                // physical or juridical edit form, and a person of neither type opens nothing.
                var person = GetDAO<PersonDAO>().GetByIdWithoutItems(SelectedItem.Id);
                // A new version is allowed when region option 92 is not "0", when the card belongs
                // to the user's inspectorate, or when an inactive card is opened from an online
                // client. Example: an active card of another inspectorate, on an online client
                // with option 92 set to "0", fails all three and gets the deactivate-first
                // message.
                bool allowCreate92 = GetDAO<RegionOptionDAO>().Get(92).ValueData != "0" ? true : false;
                if (allowCreate92 || person.Inspectorate_Id == Current.Inspectorate_Id
                    || (!person.IsActive && Current.IsOnlineClient))
                {
                    if (person is PhysicalPerson)
                    {
                        // The callback refreshes with whatever SelectedItem is when the form
                        // closes.
                        _view.PhysicalPersonEditForm.Execute(ExecuteType.NewVersion, (PhysicalPerson)person, item => RefreshCollection(SelectedItem));
                    }
                    else if (person is JuridicalPerson)
                    {
                        _view.JuridicalPersonEditForm.Execute(ExecuteType.NewVersion, (JuridicalPerson)person, item => RefreshCollection(SelectedItem));
                    }
                    return;

                }
                else if (person.Inspectorate_Id != Current.Inspectorate_Id && person.IsActive && Current.IsOnlineClient)
                {
                    _view.ShowMessage("Создание новой версии запрещено."
                        + Environment.NewLine + "Для создания новой версии карточку другой инспекции сначала нужно деактивировать.", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                else if (person.Inspectorate_Id != Current.Inspectorate_Id && !Current.IsOnlineClient)
                {
                    _view.ShowMessage("Создание новой версии запрещено."
                        + Environment.NewLine + "В режиме 'С обменом данными' запрещено создавать новую версию по карточке другой инспекции."
                        + Environment.NewLine + "За запрет отвечает областная опция 'Создание новой версии владельца из других районов с обменом'", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                _view.ShowMessage("Создание новой версии запрещено.", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }
        
        #endregion

        #region панель добавления лиц

        /// <summary>
        /// Split button under the Add group, enabled only with the "IN" right; the juridical
        /// command below follows the same rule.
        /// </summary>
        MyParentCommand AddPhysicalPersonCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.SplitButton, () => AddPhysicalPerson(), UserHasRights("IN")) //ComponentCode
                {
                    Caption = "Физическое лицо",
                };
            }
        }

        MyParentCommand AddJuridicalPersonCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.SplitButton, () => AddJuridicalPerson(), UserHasRights("IN")) //ComponentCode
                {
                    Caption = "Юридическое лицо",
                };
            }
        }

        /// <summary>
        /// Opens the query form with the selected row's INN, OGRN and id and the current inspector
        /// id; without a selection nothing happens.
        /// </summary>
        public void SMEVQuestion()
        {
            if (SelectedItem != null)
            {
                _view.SMEVQuestionDataForm.Execute(DataFormExecuteType.ShowParams, null, SelectedItem.Inn, SelectedItem.Ogrn, SelectedItem.Id, Current.Inspector_Id);
            }
        }

        /// <summary>
        /// SelectedItem must not be null here. Juridical persons are refused with a warning. For
        /// physical ones the user confirms before the form for a new deprivation record opens for
        /// that person.
        /// </summary>
        public void AddGibddDeprivation()
        {
            if (!SelectedItem.IsPhysical)
            {
                _view.ShowMessage("Операция для ЮЛ невозможна!"
                    , System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                return;
            }
            if (_view.ShowMessage("Добавить в лишение по материалам ГИБДД?"
                    , System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                new GibddDeprivationEditWinForm(SelectedItem).Execute(ExecuteType.New, null, null, null);
            }
        }

        /// <summary>
        /// Same rules as AddGibddDeprivation, but opens the form for a new limitation record.
        /// </summary>
        public void AddUTMLimitationByFSSP()
        {
            if (!SelectedItem.IsPhysical)
            {
                _view.ShowMessage("Операция для ЮЛ невозможна!"
                    , System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                return;
            }
            if (_view.ShowMessage("Добавить ограничение на пользование УТМ?"
                    , System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                new UTMLimitationByFSSPEditWinForm(SelectedItem).Execute(ExecuteType.New, null, null);
            }
        }

        public void ChangePersonGroup()
        {
            //Проверяем владельца на соответствие инспекции пользователя
            bool isDone = false;
            // Only persons of the user's own inspectorate may switch group; others get a warning
            // and nothing else.
            if(SelectedItem.Inspectorate_Id == Current.Inspectorate_Id)
            {
            if (_view.ShowMessage("Сменить группу?"
                    , System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                // A physical person is switched with true, a juridical one with false. The refresh
                // passes a new object carrying only the Id, since RefreshCollectionById uses
                // nothing else. On an exception isDone stays false, so the follow-up prompt is
                // skipped.
                if (SelectedItem.IsPhysical)
                {
                    try
                    {
                        isDone = Client.ChangePersonGroup(SelectedItem.Id, true);
                        RefreshCollectionById(new JuridicalPerson() { Id = SelectedItem.Id });
                    }
                    catch (Exception ex)
                    {
                        this._view.ShowMessage(ex.Message, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                    }
                }
                else
                {
                    try
                    {
                        isDone = Client.ChangePersonGroup(SelectedItem.Id, false);
                        RefreshCollectionById(new PhysicalPerson() { Id = SelectedItem.Id });
                    }
                    catch (Exception ex)
                    {
                        this._view.ShowMessage(ex.Message, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                    }
                }
                // Which edit form opens is decided by SelectedItem.IsPhysical as read after the
                // refresh above.
                if (isDone && _view.ShowMessage("Группа владельца изменена." +
                                                "Открыть карточку владельца для редактирования?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    if (SelectedItem.IsPhysical)
                    {
                        _view.PhysicalPersonEditForm.Execute(ExecuteType.PartialEdit, new PhysicalPerson() { Id = SelectedItem.Id });
                    }
                    else
                    {
                        _view.JuridicalPersonEditForm.Execute(ExecuteType.PartialEdit, new JuridicalPerson() { Id = SelectedItem.Id });
                    }
                }
            }
        }
            else
            {
                this._view.ShowMessage("Запрещено менять группу по чужим владельцам!"
                , System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
            }
    }

    /// <summary>
    /// The selected row becomes the main person, and every other checked row is merged into it. The
    /// merge runs only when all other checked rows and the selected row belong to the user's
    /// inspectorate; an empty set of other rows also passes the first test. Declining the
    /// confirmation returns with no change. Failing either ownership test falls through to the
    /// listing message at the end.
    /// </summary>
    public void MergePeople()
    {
        // listPeople is a deferred LINQ query, so each Count and ElementAt below evaluates it
        // again over the current IsChecked flags.
        var listPeople = (DataCollection.SourceCollection as List<PersonView>).Where(x => x.IsChecked && x.Id != SelectedItem.Id);
        if (listPeople.Count(x => x.Inspectorate_Id == Current.Inspectorate_Id) == listPeople.Count())
        {
            if (SelectedItem.Inspectorate_Id == Current.Inspectorate_Id)
            {
                // The count shown adds one for the main person.
                if (this._view.ShowMessage(string.Format("Выбрано лиц для объединения: {0}. Главным лицом будет назначен:\r\n{1}, номер дела: {2}.\r\nПредыдущие версии лица будут деактивированы.\r\nВы действительно хотите совершить операцию объединения?", listPeople.Count() + 1, SelectedItem.Name, SelectedItem.Number)
                , null, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    #region DAO
                    // The main record keeps its number and gets the top version; merged records
                    // take versions from firstVersion upward. Example: main version 2, three others with
                    // none already numbered mainPersonNumber, gives the main record version 3 + 2
                    // = 5 and the others 2, 3, 4.
                    int firstVersion = SelectedItem.Version ?? 1;
                    long? personNumber = SelectedItem.Number;
                    // When the main record has no Number, a new one is taken from
                    // PersonDAO.GetPersonNumber; otherwise its own number is kept.
                    long mainPersonNumber = personNumber == null ? new PersonDAO(new UnitOfWork()).GetPersonNumber() : (SelectedItem.Number == null ? new PersonDAO(new UnitOfWork()).GetPersonNumber() : personNumber.Value);
                    // Example: main number 500 with version 1 and four other rows, one of them
                    // already numbered 500. updateCount is 1, the main record gets version (4 - 1)
                    // + 1 = 4, and the three others get 1, 2 and 3. The row already numbered 500
                    // keeps its version.
                    int updateCount = listPeople.Count(x => x.Number == mainPersonNumber);
                    Client.ChangePersonNumberVersion(SelectedItem.Id, mainPersonNumber, ((listPeople.Count() - updateCount) + firstVersion), SelectedItem.IsActive);
                    var listWithOutMain = listPeople.Where(x => x.Number != mainPersonNumber);
                    for (int index = 0; index < listWithOutMain.Count(); index++)
                    {
                        // Renumbered records are passed false, while the main record above keeps
                        // SelectedItem.IsActive.
                        Client.ChangePersonNumberVersion(listWithOutMain.ElementAt(index).Id, mainPersonNumber, index + firstVersion, false);
                    }
                    #endregion
                    try
                    {
                        // A failure here is only shown as a warning. The renumbering above has
                        // already run, and the list is still reloaded.
                        Client.ChangePersonCarStatistics(SelectedItem.Id);
                    }
                    catch (Exception ex)
                    {
                        _view.ShowMessage(IS.DaldeNia.Platform.Common.ExceptionHelper.GetFullMessage(ex), MessageBoxButton.OK, MessageBoxImage.Warning);

                    }
                    RefreshCollection();
                    return;
                }
                return;
            }
        }
        // Builds the refusal text. The selected person is listed as 1 and the others from 2, each
        // with its inspectorate code, followed by the current inspectorate code.
        var message = "Выбраны для объединения следующие лица:\r\n";
        message += string.Format("1. {0}, инспекция: {1}\r\n", SelectedItem.Name, SelectedItem.InspectorateCode);
        int i = 2;
        foreach (var item in listPeople)
        {
            message += string.Format("{0}. {1}, инспекция: {2}\r\n", i, item.Name, item.InspectorateCode);
            i++;
        }
        message += "Текущая инспекция: " + Current.InspectorateCode + "\r\n";
        message += "Объединяемые лица должны принадлежать текущей инспекции.";
        this._view.ShowMessage(message, null, MessageBoxButton.OK, MessageBoxImage.Stop);
    }

    /// <summary>
    /// Clears Current.SelectedPersonInPersonDataForm before opening an empty form. On a non-null
    /// result the new row is loaded by id, and when the client option asks for it the operations
    /// form opens for that row. If the row is not found, PersonOperation receives null and does
    /// nothing.
    /// </summary>
    protected void AddPhysicalPerson()
    {
        Current.SelectedPersonInPersonDataForm = null;
        _view.PhysicalPersonEditForm.Execute(ExecuteType.New, null, item =>
        {
            if (item != null)
            {
                RefreshCollectionById(item);
                if (ClientOptionManager.OpenOperationFormAfterAddedPerson)
                {
                    PersonOperation(DataCollection.OfType<PersonView>().FirstOrDefault(x => x.Id == item.Id));
                }
            }
        });
    }

    /// <summary>
    /// Same flow as AddPhysicalPerson, for juridical persons.
    /// </summary>
    protected void AddJuridicalPerson()
    {
        Current.SelectedPersonInPersonDataForm = null;
        _view.JuridicalPersonEditForm.Execute(ExecuteType.New, null, item =>
        {
            if (item != null)
            {
                RefreshCollectionById(item);
                if (ClientOptionManager.OpenOperationFormAfterAddedPerson)
                {
                    PersonOperation(DataCollection.OfType<PersonView>().FirstOrDefault(x => x.Id == item.Id));
                }
            }
        });
    }

    /// <summary>
    /// Editing is allowed for rows of the user's own inspectorate. Universal users may also edit
    /// rows their inspectorate created, or any row when they are online or main and
    /// CheckAllowEditPersonToUnivInspectionsInOnlineMode is set. Main users may edit when
    /// CheekEditReceivership is set. Anything else shows the refusal message.
    /// </summary>
    protected override void Edit()
    {
        if (SelectedItem != null && (SelectedItem.Inspectorate_Id == Current.Inspectorate_Id
            || (Current.IsUniversal && SelectedItem.CreatedInspectorate_Id == Current.Inspectorate_Id)
            || (Current.IsUniversal && ((Current.IsOnlineClient || Current.IsMain) && Options.CheckAllowEditPersonToUnivInspectionsInOnlineMode))) || (Current.IsMain && Options.CheekEditReceivership))
        {
            // Only the Physical and Juridical groups have edit forms; any other PersonGroup_Id
            // throws NotSupportedException.
            if (SelectedItem.PersonGroup_Id == (long)PersonGroupType.Physical)
            {
                _view.PhysicalPersonEditForm.Execute(ExecuteType.PartialEdit, new PhysicalPerson() { Id = SelectedItem.Id },
                    item => RefreshCollectionById(item));
            }
            else if (SelectedItem.PersonGroup_Id == (long)PersonGroupType.Juridical)
            {
                _view.JuridicalPersonEditForm.Execute(ExecuteType.PartialEdit, new JuridicalPerson() { Id = SelectedItem.Id },
                    item => RefreshCollectionById(item));
            }
            else
                throw new NotSupportedException(string.Format("Неизвестная группа лица: {0}.", SelectedItem.PersonGroup_Id));
        }
        else
        {
            _view.ShowMessage("Редактирование и удаление записей других инспекций запрещено.", MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }

    /// <summary>
    /// Opens the matching form read-only. SelectedItem must not be null, and an unknown group
    /// throws as in Edit.
    /// </summary>
    protected override void Show()
    {
        if (SelectedItem.PersonGroup_Id == (long)PersonGroupType.Physical)
        {
            _view.PhysicalPersonEditForm.Execute(ExecuteType.ReadOnly, new PhysicalPerson() { Id = SelectedItem.Id });
        }
        else if (SelectedItem.PersonGroup_Id == (long)PersonGroupType.Juridical)
        {
            _view.JuridicalPersonEditForm.Execute(ExecuteType.ReadOnly, new JuridicalPerson() { Id = SelectedItem.Id });
        }
        else
            throw new NotSupportedException(string.Format("Неизвестная группа лица: {0}.", SelectedItem.PersonGroup_Id));
    }

    #endregion

    /// <summary>
    /// Does nothing until the constructor finishes. Reloads the full list filtered by OnlyActive
    /// and the selected inspectorate id, or a null id when none is chosen, and hands item on to
    /// DataCollection.Refresh. The load is skipped while no person group is current, but after
    /// initialization OnCollectionRefreshed is raised in every case.
    /// </summary>
    protected override void RefreshCollection(PersonView item)
    {
        if (!_initialized)
        {
            return;
        }
        using (var uow = new UnitOfWork())
        {
            if (PersonGroupCollection != null && PersonGroupCollection.CurrentItem != null)
            {
                DataCollection.Refresh(
                    new PersonViewDAO(uow).Get(OnlyActive, SelectedInspectorate == null ? (long?)null : SelectedInspectorate.Id), item);
            }
        }
        OnCollectionRefreshed();
    }

    /// <summary>
    /// Reloads only the given rows by id inside one UnitOfWork, passing each old row and its new
    /// copy to InsertItem, then raises one Reset so the view redraws once.
    /// </summary>
    protected void RefreshCollectionForGuard(List<PersonView> items)
    {
        if (!_initialized)
        {
            return;
        }
        using (var uow = new UnitOfWork())
        {
            foreach (var item in items)
            {
                DataCollection.InsertItem(item, new PersonViewDAO(uow).GetById(item.Id));
            }
            DataCollection.RaiseCollectionChangedEvent(NotifyCollectionChangedAction.Reset, null);
        }
        OnCollectionRefreshed();
    }

    /// <summary>
    /// Only item.Id is used, so callers may pass a bare PhysicalPerson or JuridicalPerson with just
    /// the Id set. A null item does nothing; otherwise the row is reloaded, and the parent and
    /// collection refresh events follow.
    /// </summary>
    protected override void RefreshCollectionById(DomainObject item)
    {
        if (item == null)
        {
            return;
        }

        using (var uow = new UnitOfWork())
        {
            DataCollection.RefreshItem(new PersonViewDAO(uow).GetById(item.Id));
            OnRefreshParent();
            OnCollectionRefreshed();
        }
    }

    /// <summary>
    /// Rebuilds the single bar from scratch. The group commands are long-lived, so their children
    /// are cleared before refilling; without that, every rebuild would add duplicates. The add,
    /// delete, edit and new-version buttons appear only while IsEditing.
    /// </summary>
    protected override void CreateToolBar()
    {
        Bars.Clear();
        var bar = new BarModel();
        Bars.Add(bar);
        bar.Commands.Add(OperationCommand);
        if (IsEditing)
        {
            AddGroupCommand.Commands.Clear();
            bar.Commands.Add(AddGroupCommand);
            AddGroupCommand.Commands.Add(AddPhysicalPersonCommand);
            AddGroupCommand.Commands.Add(AddJuridicalPersonCommand);
            bar.Commands.Add(DeleteCommand);
            bar.Commands.Add(EditCommand);
            bar.Commands.Add(NewVersionCommand);
        }
        bar.Commands.Add(ShowCommand);
        bar.Commands.Add(RefreshCommand);

        PrintGroupCommand.Commands.Clear();
        bar.Commands.Add(PrintGroupCommand);
        PrintGroupCommand.Commands.Add(PrintPPCommand);
        PrintGroupCommand.Commands.Add(PrintKVCommand);
        //Коллекция для цвета строк
        ColorGroupCommand.Commands.Clear();
        bar.Commands.Add(ColorGroupCommand);
        ColorGroupCommand.Commands.Add(GreenColorCommand);
        ColorGroupCommand.Commands.Add(RedColorCommand);
        ColorGroupCommand.Commands.Add(OrangeColorCommand);
        ColorGroupCommand.Commands.Add(TomatoColorCommand);
        ColorGroupCommand.Commands.Add(BlueColorCommand);
        ColorGroupCommand.Commands.Add(LiquidatedColorCommand);
        ColorGroupCommand.Commands.Add(YellowColorCommand);
        bar.Commands.Add(this.LoadFromExcelCommand);

    }

    /// <summary>
    /// The delete command is labelled as deactivation because AskAndDelete only deactivates the
    /// person.
    /// </summary>
    protected override string DeleteCaption
    {
        get
        {
            return "Деактивация";
        }
    }

    #region override

    /// <summary>
    /// After confirmation, a physical person is deactivated through PhysicalPersonDAO with true and
    /// a juridical one through JuridicalPersonDAO. The row leaves the list only while only active
    /// persons are shown; otherwise it stays. An ApplicationException is shown as a warning, and
    /// other exceptions are not caught here.
    /// </summary>
    protected override void AskAndDelete()
    {
        if (_view.ShowMessage("Вы уверены, что хотите деактивировать владельца?", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
        {
            try
            {
                if (SelectedItem.IsPhysical)
                {
                    GetDAO<PhysicalPersonDAO>().DeactivatePerson(SelectedItem.Id, true);
                }
                else
                {
                    GetDAO<JuridicalPersonDAO>().DeactivatePerson(SelectedItem.Id);
                }
                if (_onlyActive)
                {
                    DataCollection.Remove(SelectedItem);
                }
            }
            catch (ApplicationException ex)
            {
                _view.ShowMessage("Невозможно деактивировать владельца: " + ExceptionHelper.GetFullMessage(ex), MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
    }

    /// <summary>
    /// For universal users a PersonView is refused only when neither its inspectorate nor its
    /// creating inspectorate is the user's, and the online-or-main case with one of the two options
    /// does not apply. Anything else passes, including objects that are not a PersonView.
    /// </summary>
    protected override bool CheckCanEdit(DomainObject operation)
    {
        var pw = operation as PersonView;
        if (Current.IsUniversal)
        {
            if (pw != null)
            {
                if (pw.Inspectorate_Id != Current.Inspectorate_Id && pw.CreatedInspectorate_Id != Current.Inspectorate_Id
                 && !(Current.IsUniversal && ((Current.IsOnlineClient || Current.IsMain) && (Options.CheckAllowEditPersonToUnivInspectionsInOnlineMode || Options.CheekEditReceivership))))
                {
                    _view.ShowMessage("Редактирование и удаление записей других инспекций запрещено.", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }
            return true;
        }
        // Main users with CheekEditReceivership may edit rows of other inspectorates; all other
        // cases go to the base check.
        if (pw != null && Current.IsMain && Options.CheekEditReceivership && pw.Inspectorate_Id != Current.Inspectorate_Id)
        {
            return true;
        }
        else
        return base.CheckCanEdit(operation);
    }

    #endregion

    /// <summary>
    /// Opens operations for the selection, then clears Current.SelectedPersonInPersonDataForm.
    /// </summary>
    public void OpenPersonOperation()
    {
        PersonOperation(SelectedItem);
        Current.SelectedPersonInPersonDataForm = null;
    }

    #region Панель печати

    /// <summary>
    /// The print commands take no rights check, unlike the add commands.
    /// </summary>
    MyParentCommand PrintPPCommand
    {
        get
        {
            return new MyParentCommand(MyParentCommandType.SplitButton, () => PrintPP()) //ComponentCode
            {
                Caption = "Печать платежного поручения",
            };
        }
    }

    MyParentCommand PrintKVCommand
    {
        get
        {
            return new MyParentCommand(MyParentCommandType.SplitButton, () => PrintKV()) //ComponentCode
            {
                Caption = "Печать квитанции",
            };
        }
    }

    /// <summary>
    /// Both print methods pass the selected person's id. The last argument is true for the payment
    /// order and false for the receipt.
    /// </summary>
    protected void PrintPP()
    {
        if (SelectedItem != null)
        {
            _view.PrintPaymentPP.Execute(ExecuteType.New, null, null, SelectedItem.Id, true);
        }
    }

    protected void PrintKV()
    {
        if (SelectedItem != null)
        {
            _view.PrintPaymentKV.Execute(ExecuteType.New, null, null, SelectedItem.Id, false);
        }
    }


    #endregion

    #region Сторожевой контроль

    /// <summary>
    /// With more than one checked row, the user confirms the list of names. The user then either
    /// enters one shared note, saved on a new guard control record for each person, or goes through
    /// the per-person guard form for each one. With one or no checked row, it asks about the
    /// current selection and opens the guard form without a person.
    /// </summary>
    public void SetGuard()
    {
        if (SelectedItemsList.Count > 1)
        {
            string personsNames = "";
            string notes = "";
            bool result = false;
            foreach (PersonView item in SelectedItemsList)
            {
                personsNames += "\n" + item.Name;
            }
            if (_view.ShowMessage("Добавить в сторожевой контроль следующих владельцев? " + personsNames
                    , System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == MessageBoxResult.No)
                return;

            if (_view.ShowMessage("Добавить общее примечание ко всем выбранным владельцам?"
                   , System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                // result and notes are set only inside the callback. Records are created only if
                // that callback has run with a non-null item by the time Execute returns;
                // otherwise the method returns without changes.
                _view.LoadFormGeneralNotesForGControl.Execute(DataFormExecuteType.New, item => { result = item != null ? true : false; notes = item != null ? item.Note : null; });
                if (result)
                {
                    using (var uow = new UnitOfWork())
                    {
                        foreach (var pw in SelectedItemsList)
                        {
                            var gc = new GuardControlDAO(uow).Create();
                            FillGuardControl(gc, pw);
                            gc.Note = notes;
                        }
                        // All new records are saved in one SaveChanges, then only the affected
                        // rows are reloaded.
                        uow.SaveChanges();
                        RefreshCollectionForGuard(SelectedItemsList);
                    }
                }
                else
                {
                    return;
                }

            }
            else
            {
                foreach (PersonView item in SelectedItemsList)
                {
                    _view.SetGuardControl(item).Execute();
                }
                //Рефреш только таких позиций
                RefreshCollectionForGuard(SelectedItemsList);
            }
        }
        else
        {
            if (SelectedItem != null && _view.ShowMessage("Добавить в сторожевой контроль?"
                    , System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                // Passes null to SetGuardControl, unlike the bulk branch, which passes each row.
                _view.SetGuardControl(null).Execute();
                RefreshCollection(SelectedItem);
            }
        }
    }

    /// <summary>
    /// Name, BirthDate and the user's inspectorate are set for every person. IsPhysicalPerson is
    /// set only for physical persons and INN only for juridical ones.
    /// </summary>
    private void FillGuardControl(GuardControl guardControl, PersonView person)
    {
        if (person.IsPhysical)
        {
            guardControl.IsPhysicalPerson = person.IsPhysical;
            guardControl.Name = person.Name;
        }
        else
        {
            guardControl.INN = person.Inn;
        }
        guardControl.Inspectorate_Id = Current.Inspectorate_Id;
        guardControl.Name = person.Name;
        guardControl.BirthDate = person.BirthDate;
    }

    #endregion

    #region МЕТОДЫ ТАБЛИЦЫ

    #region что?

    /// <summary>
    /// Legend entries for row colours: ColorItem commands with no action, each carrying a colour
    /// from Options and its meaning as the caption.
    /// </summary>
    private MyParentCommand GreenColorCommand
    {
        get
        {
            return new MyParentCommand(MyParentCommandType.ColorItem, null, Options.ConstraintColor) //ComponentCode
            {
                Caption = "- Есть ограничение",
            };
        }
    }

    private MyParentCommand RedColorCommand
    {
        get
        {
            return new MyParentCommand(MyParentCommandType.ColorItem, null, Options.DeprivationColor) //ComponentCode
            {
                Caption = "- Лишение УТМ по ГИБДД",
            };
        }
    }

    private MyParentCommand OrangeColorCommand
    {
        get
        {
            return new MyParentCommand(MyParentCommandType.ColorItem, null, Options.UTMLimitationByFSSPColor) //ComponentCode
            {
                Caption = "- Ограничение УТМ по ФССП",
            };
        }
    }

    private MyParentCommand TomatoColorCommand
    {
        get
        {
            return new MyParentCommand(MyParentCommandType.ColorItem, null, Options.OnReceivershipColor) //ComponentCode
            {
                Caption = "- Конкурсное управление",
            };
        }
    }

    private MyParentCommand BlueColorCommand
    {
        get
        {
            return new MyParentCommand(MyParentCommandType.ColorItem, null, Options.GuardControlColor) //ComponentCode
            {
                Caption = "- Сторожевой контроль",
            };
        }
    }

    private MyParentCommand LiquidatedColorCommand
    {
        get
        {
            return new MyParentCommand(MyParentCommandType.ColorItem, null, Options.JuridicalPersonIsLiquidated) //ComponentCode
            {
                Caption = "- Ликвидированные юр. лица",
            };
        }
    }

    private MyParentCommand YellowColorCommand
    {
        get
        {
            return new MyParentCommand(MyParentCommandType.ColorItem, null, Options.PauseUtmColor) //ComponentCode
            {
                Caption = "- Приостановка действия УТМ",
            };
        }
    }
    #endregion 
    #endregion

    #region Загрузка физиков из файла
    /// <summary>
    /// Enabled only when the user's InspectorateCode is not 0.
    /// </summary>
    private MyParentCommand LoadFromExcelCommand
    {
        get
        {
            return new MyParentCommand(MyParentCommandType.SplitButton, LoadFromExcel, Current.InspectorateCode != 0) //ComponentCode
            {
                Caption = "Загрузка физических лиц из файла",
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/import_32.png"),
            };
        }
    }

    /// <summary>
    /// The view's loader must be a LoadFromExcelPhysicalPersonWinForm; after it closes, the whole
    /// list is reloaded.
    /// </summary>
    void LoadFromExcel()
    {
        // загрузку физиков из файла
        (_view.LoadFromExcelPhysicalPerson as LoadFromExcelPhysicalPersonWinForm).Execute(DataFormExecuteType.New, item => { RefreshCollectionAfterPersonLoaded(); });
    }

    /// <summary>
    /// Public entry point for a full reload after a file import.
    /// </summary>
    public void RefreshCollectionAfterPersonLoaded()
    {
        RefreshCollection();
    }
    #endregion
}
}
