/*
 * A view model for a form that shows one person's operations, certificates and payment summary.
 * The constructor loads the person through PersonViewDAO into Model, publishes it in
 * Current.SelectedPersonInPersonDataForm, picks the starting tab, builds the toolbar and writes a
 * log entry. Editing runs EditCommand, then EditWithCheck, CheckCanEdit and Edit; Edit opens the
 * physical or juridical edit form and then copies fresh values onto the same Model object. Tab
 * view models for certificates, deprivation and similar pages are created only when
 * LoadViewModelForCertificateTab is called for that page. The summary block is filled by
 * FillingLayout and later updated in place by SetPersonSummuryView and GISGMPPaymentOnPerson.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Data.Domain.Common;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.UI.AdministrativeViolation.ViewModels;
using IS.DaldeNia.UI.Attraction.ViewModels;
using IS.DaldeNia.UI.Certificate.ViewModels;
using IS.DaldeNia.UI.GISGMP.ViewModels;
using IS.DaldeNia.DAL.AdministrativeViolation;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.GISGMP;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.Stealing;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Equipment.ViewModels;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Revision.ViewModels;
using IS.DaldeNia.UI.Stealing.ViewModels;
using IS.DaldeNia.UI.Taxi.ViewModels;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Platform.DAL.Common.Repository.IKey;
using IS.DaldeNia.ViewModel.Payment;



namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class PersonOperationViewModel : AbstractEditViewModel<PersonView, PersonViewDAO, Views.IPersonOperationEditView>, IS.DaldeNia.UI.Certificate.Views.IPersonViewModel
    {      
        /// <summary>
        /// Person number taken from the constructor item; the summary requests use it and
        /// ReloadModelAfterEdit does not update it.
        /// </summary>
        private long _personNumber;

        /// <summary>
        /// Id of the person from the constructor item; it is used for every reload from the
        /// database (ForceUpdate handler, UpdateTabLabel, GISGMP identifier).
        /// </summary>
        private long _personId;
       
        public RegionOption Option;
        /// <summary>
        /// Backing value for ActivityTypeName; set in the constructor and again after each edit.
        /// </summary>
        private string _activityTypeName;

        #region constructor
        /// <summary>
        /// properties may be null; if it is not, its first element must be a PersonOperationPage
        /// that chooses the starting tab.
        /// </summary>
        public PersonOperationViewModel(ExecuteType executeType, PersonView item, Views.IPersonOperationEditView view, object[] properties) : base(executeType, item, view)
        {
            _view = view;

            // Shows the loading overlay; it stays up until FillingLayout or SetPersonSummuryView
            // hides it.
            _view.VisibleLoadForm(true);
            _view.SetLoadTexttWithNewLine("Загрузка данных о владельце.");
            // Number and id come from the passed item, while Model below is a fresh load made for
            // this form.
            _personNumber = (long)item.Number;
            _personId = item.Id;
           
            Model = GetDAO<PersonViewDAO>().GetByIdForOperationPersonForm(item.Id);
            #region выбранное лицо в глобальную область памяти
            // Other code can read the selected person from this global slot; later edits change
            // this same object, so readers see the updated fields.
            Current.SelectedPersonInPersonDataForm = Model;
            #endregion выбранное лицо в глобальную область памяти
            // True for every person group except Juridical, so it can differ from IsPrivatePerson,
            // which is true only for the Physical group.
            IsPhysicalPerson = Model.PersonGroup_Id != (long)PersonGroupType.Juridical;
            OperationDataViewModel = new OperationDataControlViewModel(_view.OperationDataView, Model);
            // With no properties the form opens on the Owner tab, which is index 2 in
            // GetPageIndex.
            if (properties == null)
            {

                SelectedTabIndex = GetPageIndex(PersonOperationPage.Owner);
            }
            else
            {
                // A page that GetPageIndex does not map, for example CertificateIssueDate, makes
                // the constructor throw NotSupportedException.
                PersonOperationPage page = (PersonOperationPage)properties[0];
                SelectedTabIndex = GetPageIndex(page);
            }

            // The photo control is created only when the client option is on; otherwise
            // ImageControlModel2 stays null.
            if (ClientOptionManager.ShowPhotoInPersonDataForm)
            ImageControlModel2 = new ImageControlViewModel("PhysicalPerson", Model.Id, IsReadOnly);

            CreateToolBar();
            if (!Model.IsPhysical)
            {
                // For non-physical persons the organization type name is looked up; if
                // OrganizationType has no value, type id 1 is used instead.
                PersonOrganizationTypeName = GetDAO<JuridicalPersonOrganizationTypeDAO>().GetById(Model.OrganizationType.HasValue ? Model.OrganizationType.Value : 1L).Name;
            }

            // Falls back to the text "не указан" ("not specified") when the person has no activity
            // type.
            _activityTypeName = Model.ActivityType_Id.HasValue ? GetDAO<ActivityTypeDAO>().GetById(Model.ActivityType_Id.Value).Name : "не указан";

            // Records that this person's operations were opened, with the name and number in the
            // log text.
            LogSelectDAO.WriteLog(LogReportConsts.PersonOperation, string.Format("Наименование: {0}, Номер: {1}", Model.Name, Model.Number));

            // When the model raises ForceUpdate, only IsDeprivation is reloaded (see the handler
            // below).
            Model.ForceUpdate += ModelForceUpdateEventHandler;
        }

        /// <summary>
        /// Loads the person again by _personId and copies just the deprivation flag onto the
        /// existing Model; no other field changes.
        /// </summary>
        private void ModelForceUpdateEventHandler(object sender, System.EventArgs e)
        {
            var personView = GetDAO<PersonViewDAO>().GetByIdForOperationPersonForm(_personId);
            Model.IsDeprivation = personView.IsDeprivation;
        }


        #endregion constructor
        /// <summary>
        /// Collects every problem into one list and shows them together in a single dialog, one per
        /// line; if nothing is found, no dialog appears.
        /// </summary>
        public void CheckPassportFields()
        {
            #region Проверка полей паспорта только для физ. лиц
            // только для физ. лиц
            if (!Model.IsPhysical)
            {
                return;
            }

            // The passport checks need the client option; the INN check below runs whether or not
            // that option is on.
            List<string> messageList = new List<string>();

            if (ClientOptionManager.CheckPassportFields)
            {
                if (Model.BirthDate != null)
                {
                    // Years up to and including 1900 are reported: a birth year of 1900 is
                    // flagged, 1901 is not.
                    if (Model.BirthDate?.Year <= 1900)
                    {
                        messageList.Add(string.Format("Указан год рождения {0}", Model.BirthDate?.Year));
                    }
                }

                // Either a city or a village is enough; a message is added only when both are
                // empty.
                if (string.IsNullOrEmpty(Model.City) && string.IsNullOrEmpty(Model.Village))
                {
                    messageList.Add("Не указан город или населённый пункт в адресе места регистрации");
                }

                if (string.IsNullOrEmpty(Model.Region))
                {
                    messageList.Add("Не указана область в адресе места регистрации");
                }

                if (string.IsNullOrEmpty(Model.RegionDistrict))
                {
                    messageList.Add("Не указан район в адресе места регистрации");
                }

                if (string.IsNullOrEmpty(Model.IdentityDocument))
                {
                    messageList.Add("Не указан документ, удостоверяющий личность");
                }

                if (string.IsNullOrEmpty(Model.IdentityDocumentIssued))
                {
                    messageList.Add("Не указано кем выдан документ, удостоверяющий личность");
                }

                if (Model.IdentityDocumentIssueDate == null)
                {
                    messageList.Add("Не указана дата выдачи документа, удостоверяющего личность");
                }
            }

            // The INN is required only when region option 313 holds the value "1".
            if (GetDAO<RegionOptionDAO>().Get(313L).ValueData == "1" && string.IsNullOrEmpty(Model.Inn))
            {
                messageList.Add("Не заполнено поле " + "ИНН");
            }

            if (messageList.Count > 0)
            {
                _view.ShowMessage("Ошибки при заполнении данных лица:" + System.Environment.NewLine + string.Join(System.Environment.NewLine, messageList), MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            #endregion Проверка полей паспорта только для физ. лиц
        }
        #region PersonOrganizationTypeName
        /// <summary>
        /// Get-only auto property, so it can only be set in the constructor; it stays null for
        /// physical persons.
        /// </summary>
        public string PersonOrganizationTypeName
        {
            get;

        }
        #endregion PersonOrganizationTypeName

        #region PersonSummuryView
        /// <summary>
        /// Opens its own UnitOfWork, which is disposed on return, to load the summary for the given
        /// number and date. It stores the summary in PersonSummuryView, hides the loading overlay
        /// and runs the juridical requisite check, which can show a warning. The summary is
        /// returned even if that check fails.
        /// </summary>
        public PersonSummuryView FillingLayout(long number, System.DateTime dateTime)
        {
            using (UnitOfWork context = new UnitOfWork(false))
            {
                PersonSummuryView = new PersonViewDAO(context).GetSummury(number, dateTime);                
                _view.VisibleLoadForm(false);
                checkPersonRequisites(Model);
                return PersonSummuryView;
            }
        }
        #endregion PersonSummuryView

        #region EditCommand
        /// <summary>
        /// Builds a new command on every read. It is enabled only when the user has the "UP" right
        /// on Person, and running it calls EditWithCheck.
        /// </summary>
        public MyCommand EditCommand
        {            
            get
            {
                return new MyCommand(EditWithCheck, UserHasRights<IS.DaldeNia.Platform.Core.Data.Person>("UP"))  { Caption = "Редактировать", LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/replace2_32.png"), SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/replace2_16.png") };
            }

        }


        /// <summary>
        /// проверяет возможность редактирования собственных записей
        /// </summary>
        /// <param name="pw">лицо в котором проверяем</param>
        /// <returns></returns>
        protected bool CheckCanEdit(PersonView pw)
        {
            // A null Model means editing is refused with the generic message.
            if (Model != null)
            {
                // Because && binds tighter than ||, editing is allowed in three cases: the
                // person's inspectorate is the current one; or the current inspectorate is
                // universal and created the record; or it is universal, online or main, and the
                // CheckAllowEditPersonToUnivInspectionsInOnlineMode option is on.
                if (Model.Inspectorate_Id == Current.Inspectorate_Id  || ((Current.IsUniversal &&
                       // Проверка для филиалов. Можно редактировать записи, созданные своим подразделением
                       Model.CreatedInspectorate_Id == Current.Inspectorate_Id
                       || (Current.IsUniversal && (Current.IsOnlineClient || Current.IsMain) && Options.CheckAllowEditPersonToUnivInspectionsInOnlineMode))))
                {
                    // Persons in the guard control register pass only with a warning, unless
                    // region option 132 is "1"; in that case they are refused.
                    if (this.GetDAO<GuardControlDAO>().CheckPerson(pw))
                    {
                        if (this.GetDAO<RegionOptionDAO>().Get(132L).ValueData == "1")
                        {
                            _view.ShowMessage("Данное лицо входит в реестр сторожевого контроля!\nОткрытие, редактирование и удаление операций запрещено областной опцией.", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return false;
                        }
                        else
                        {
                            _view.ShowMessage("Данное лицо входит в реестр сторожевого контроля!", MessageBoxButton.OK, MessageBoxImage.Warning);
                        }
                    }
                    return true;
                }
            }
            _view.ShowMessage("Редактирование и удаление записи запрещено.", MessageBoxButton.OK, MessageBoxImage.Warning);
            return false;
        }

       /// <summary>
       /// редактирует лицо
       /// </summary>
        private void EditWithCheck()
        {
            // Edit runs only if CheckCanEdit passes, and CheckCanEdit has already shown any
            // message.
            if (Model != null)
            {
                if (!CheckCanEdit(Model))
                {
                    return;
                }
                Edit();
            }
        }

        /// <summary>
        /// Chooses the edit form from Model.IsPhysical and passes it a new entity that holds only
        /// the id, so the form loads the record itself. The model is reloaded once Execute returns,
        /// whether or not anything was saved.
        /// </summary>
        private void Edit()
        {
            if (Model.IsPhysical)
            {
                _view.PhysicalPersonEditForm.Execute(ExecuteType.Edit, new PhysicalPerson() { Id = Model.Id });
            }
            else
            {
                _view.JuridicalPersonEditForm.Execute(ExecuteType.Edit, new JuridicalPerson() { Id = Model.Id });
            }
            ReloadModelAfterEdit();
        }

        /// <summary>
        /// Copies the fields again onto the existing Model instead of replacing it. The global
        /// selected person, the child view models that were given Model and the ForceUpdate
        /// subscription all keep seeing the same object. Fields not listed here, such as City,
        /// Region or IsNotValid, keep their earlier values.
        /// </summary>
        private void ReloadModelAfterEdit()
        {
            _view.SetLoadTexttWithNewLine("Загрузка данных о владельце2."); 
            PersonView changed = GetDAO<PersonViewDAO>().GetById(Model.Id);
            Model.PersonGroupName = changed.PersonGroupName;
            Model.IdentityDocument = changed.IdentityDocument;
            Model.PersonGroup_Id = changed.PersonGroup_Id;
            Model.Inn = changed.Inn;
            Model.PhoneNumber = changed.PhoneNumber;
            Model.Version = changed.Version;
            Model.Note = changed.Note;
            Model.IsActive = changed.IsActive;
            Model.Number = changed.Number;
            Model.Inspectorate_Id = changed.Inspectorate_Id;
            Model.InspectorateCode = changed.InspectorateCode;
            Model.Name = changed.Name;
            Model.ActivityType_Id = changed.ActivityType_Id;
            // The activity type may have changed in the edit, so the display name is looked up
            // again with the same "не указан" fallback.
            _activityTypeName = Model.ActivityType_Id.HasValue ? GetDAO<ActivityTypeDAO>().GetById(Model.ActivityType_Id.Value).Name : "не указан";           
            Model.Ogrn = changed.Ogrn;            
            Model.Kpp = changed.Kpp;
            Model.Address = changed.Address;
            Model.RegisteredCarCount = changed.RegisteredCarCount;
            Model.ArchivedCarCount = changed.ArchivedCarCount;
            Model.RegisteredAttractionCount = changed.RegisteredAttractionCount;
            Model.ArchivedAttractionCount = changed.ArchivedAttractionCount;
            Model.TempRegistrationCount = changed.TempRegistrationCount;
            Model.CertificateSerieNumber = changed.CertificateSerieNumber;
            Model.TempCertificateSerieNumber = changed.TempCertificateSerieNumber;
            Model.TimeResolutionSerieNumber = changed.TimeResolutionSerieNumber;
            Model.IsInConstraint = changed.IsInConstraint;
            Model.IsInMortgage = changed.IsInMortgage;
            Model.IsInLeasing = changed.IsInLeasing;
            Model.IsDeprivation = changed.IsDeprivation;
            Model.IsInvalidDeprivation = changed.IsInvalidDeprivation;
            Model.IdentityDocumentIssued = changed.IdentityDocumentIssued;
            Model.IdentityDocumentIssueDate = changed.IdentityDocumentIssueDate;
            Model.BirthDate = changed.BirthDate;
            Model.BirthPlace = changed.BirthPlace;
            Model.Sex = changed.Sex;
            Model.Citizenship = changed.Citizenship;
            Model.IsOverdue = changed.IsOverdue;
            Model.FactualAdres = changed.FactualAdres;
        }

        #endregion EditCommand

        #region ToolBar и команды
        /// <summary>
        /// Clears Bars first, so calling this more than once does not add duplicate toolbars; the
        /// toolbar holds only the edit command.
        /// </summary>
        protected void CreateToolBar()
        {
            Bars.Clear();

            BarModel toolbar = new BarModel();
            Bars.Add(toolbar);

            toolbar.Commands.Add(EditCommand);
        }

        public ImageControlViewModel ImageControlModel2
        {
            get;
            set;
        }
        #endregion ToolBar и команды

        #region Selected Tab

        /// <summary>
        /// Maps a page to the main tab position assigned to SelectedTabIndex; for example, Payment
        /// gives 5 and Certificate gives 13. Pages outside this list throw NotSupportedException.
        /// </summary>
        private int GetPageIndex(PersonOperationPage page)
        {
            switch (page)
            {
                case PersonOperationPage.CarOperation:
                    {
                        return 0;
                    }
                case PersonOperationPage.AttractionOperation:
                    {
                        return 1;
                    }
                case PersonOperationPage.Owner:
                    {
                        return 2;
                    }
                case PersonOperationPage.AdministrativeViolation:
                    {
                        return 3;
                    }
                case PersonOperationPage.AdministrativePrescription:
                    {
                        return 4;
                    }
                case PersonOperationPage.Payment:
                    {
                        return 5;
                    }
                case PersonOperationPage.GISGMPPayment:
                    {
                        return 6;
                    }
                case PersonOperationPage.GISGMPCharge:
                    {
                        return 7;
                    }
                case PersonOperationPage.GISGMPQuittance:
                    {
                        return 8;
                    }
                case PersonOperationPage.GISGMPRefund:
                    {
                        return 9;
                    }
                case PersonOperationPage.StolenCar:
                    {
                        return 10;
                    }
                case PersonOperationPage.OSAGOInsurance:
                    {
                        return 11;
                    }
                case PersonOperationPage.TaxiOperation:
                    {
                        return 12;
                    }
                case PersonOperationPage.Certificate:
                    {
                        return 13;
                    }
                default:
                    {
                        throw new System.NotSupportedException("Неподдерживаемый тиа PersonOperationPage.");
                    }
            }
        }
        public bool IsPhysicalPerson{get;set;}
        #endregion Selected Tab
        /// <summary>
        /// Read-only text taken from _activityTypeName; no change notification is raised when it is
        /// recomputed after an edit.
        /// </summary>
        public string ActivityTypeName { get { return _activityTypeName; } }

        #region Персональная информация

        #region Команды
        /// <summary>
        /// A new RelayCommand on each read; it reloads the summary for the current date.
        /// </summary>
        public virtual ICommand RefreshPersonViewSummuryCommand
        { get { return new RelayCommand(RefreshPersonViewSummury); } }

        public virtual ICommand ShowPersonGISGMPIdentifierCommand { get { return new RelayCommand(ShowPersonGISGMPIdentifier); } }
        #endregion Команды
        public PersonSummuryView PersonSummuryView { get; set; }
        /// <summary>
        /// Reads StringSummnury from PersonSummuryView, so PersonSummuryView must already be set,
        /// for example by FillingLayout.
        /// </summary>
        public string PersonSummury
        {
            get
            {
                return PersonSummuryView.StringSummnury;
            }
        }


        #region Методы
        /// <summary>
        /// Updates the existing summary object field by field and then raises the change
        /// notification. If no summary exists yet, the item is discarded, but the loading overlay
        /// is still hidden.
        /// </summary>
        public void SetPersonSummuryView(PersonSummuryView item)
        {
            _view.SetLoadTexttWithNewLine("Загрузка суммарной информации по владельцу.");
            if (PersonSummuryView != null)
            {
                PersonSummuryView.Count = item.Count;
                PersonSummuryView.TempRegistration = item.TempRegistration;
                PersonSummuryView.WithCheckup = item.WithCheckup;
                PersonSummuryView.WithCheckupTempRegistration = item.WithCheckupTempRegistration;
                PersonSummuryView.WithoutGRZ = item.WithoutGRZ;
                // A null CheckupShownCount in the new data keeps the previous count instead of
                // clearing it.
                PersonSummuryView.CheckupShownCount = item.CheckupShownCount != null ? item.CheckupShownCount : PersonSummuryView.CheckupShownCount;
                OnPropertyChanged(() => PersonSummuryView);
            }
            _view.VisibleLoadForm(false);

        }
        /// <summary>
        /// Returns a new empty summary when none is loaded; that instance is not stored.
        /// </summary>
        public PersonSummuryView GetPersonSummuryView()
        {
            if (PersonSummuryView != null)
                return PersonSummuryView;
            else
            {
                return new PersonSummuryView();
            }
        }
        private void ShowPersonGISGMPIdentifier()
        {
            _view.ShowPersonGISGMPIdentifier(_personId);
        }
        private void RefreshPersonViewSummury()
        {
            // Uses the number captured at construction and the current time.
            SetPersonSummuryView(Client.GetSummury(_personNumber, System.DateTime.Now));
        }

        #endregion Методы

        #endregion Персональная информация

        #region Загрузка данных операций с учётом вкладок

        /// <summary>
        /// Creates each tab's view model the first time its page is requested and the view part
        /// exists. For the two certificate pages, later requests call RefreshSmev instead; the
        /// other pages are created once and never refreshed here.
        /// </summary>
        public void LoadViewModelForCertificateTab(PersonOperationPage page)
        {
            switch (page)
            {
                case PersonOperationPage.CertificateIssueDate:
                    {
                        if (_view.CertificateIssueDataView != null && CertificateIssueDataViewModel == null)
                        {
                            // The final true marks the permanent certificate; the temporary
                            // certificate below passes false both here and to RefreshSmev.
                            CertificateIssueDataViewModel = new CommonCertificateIssueDataViewModel(_view.CertificateIssueDataView, this, Model, true);
                        }
                        else
                        {
                            CertificateIssueDataViewModel.RefreshSmev(false, true);
                        }
                        break;
                    }
                case PersonOperationPage.TempCertificateIssueDate:
                    {
                        if (_view.TempCertificateIssueDataView != null && TemptCertificateIssueDataViewModel == null)
                        {
                            TemptCertificateIssueDataViewModel = new CommonCertificateIssueDataViewModel(_view.TempCertificateIssueDataView, this, Model, false);
                        }
                        else
                        {
                            TemptCertificateIssueDataViewModel.RefreshSmev(false, false);
                        }
                        break;
                    }
             
                case PersonOperationPage.TimeResolutionIssue:
                    {
                        if (_view.TimeResolutionIssueOperationDataView != null && TimeResolutionIssieOperationDataViewModel == null)
                        {
                            TimeResolutionIssieOperationDataViewModel = new TimeResolutionIssueOperationDataViewModel(_view.TimeResolutionIssueOperationDataView, Model);
                        }
                        break;
                    }
                case PersonOperationPage.EducationDocument:
                    {
                        if (_view.EducationDocumentDataView != null && EducationDocumentDataViewModel == null)
                        {                            
                            // A missing deprivation flag is passed as false.
                            EducationDocumentDataViewModel = new EducationDocumentDataViewModel(DataFormExecuteType.None, _view.EducationDocumentDataView, Model.Id, Model.IsDeprivation.HasValue ? Model.IsDeprivation.Value : false, false);
                        }
                        break;
                    }
                case PersonOperationPage.StealingDeprivationOperation:
                    {
                        if (_view.GibddDeprivationDataView != null && GibddDeprivationDataViewModel == null)
                        {
                            GibddDeprivationDataViewModel = new GibddDeprivationDataViewModel(_view.GibddDeprivationDataView, Model, false);
                        }
                        break;
                    }
            }
        }
        #endregion Загрузка данных операций с учётом вкладок
        /// <summary>
        /// Replaces the Model reference, unlike ReloadAndFill after an edit, which copies fields
        /// onto the existing object.
        /// </summary>
        protected override void ReloadAndFill(PersonView item)
        {
            Model = item;
        }

        public bool IsPrivatePerson
        {
            get
            {
                // When Model is set, PersonGroup_Id must have a value; only the Physical group
                // counts as private.
                return Model != null ? Model.PersonGroup_Id.Value == (long)PersonGroupType.Physical : false;
            }
        }
        /// <summary>
        /// Reloads just IsNotValid by _personId and then notifies LabelCertificateTab, so the label
        /// and its color are computed again.
        /// </summary>
        public void UpdateTabLabel()
        {
            var personView = GetDAO<PersonViewDAO>().GetByIdForOperationPersonForm(_personId);
            Model.IsNotValid = personView.IsNotValid;
            OnPropertyChanged(() => LabelCertificateTab);
        }
        #region Models (для деталей)

        #region Удостоверения
        /// <summary>
        /// Название вкладки удостоверения
        /// </summary>
        public string LabelCertificateTab
        {
            // Reading this getter also sets ColorTabCertificate ("Red" for any flagged state,
            // "Black" otherwise), so the color changes only when the label is read.
            // ColorTabCertificate raises no notification of its own.
            get
            {
                // The first matching state wins, in this order: deprived, lost, overdue, invalid,
                // then the FSSP limitation. A missing deprivation flag is treated as false.
                if (Model.IsDeprivation.HasValue && Model.IsDeprivation.Value)
                {
                    ColorTabCertificate = "Red";
                    return "Удостоверение(Лишен)";
                }
                 
                if (Model.IsLost)
                {
                    ColorTabCertificate = "Red";
                    return "Удостоверение(Утеряно)";
                }

                if (Model.IsOverdue)
                {
                    ColorTabCertificate = "Red";
                    return "Удостоверение(Просрочено)";
                }
                if ((Model.IsNotValid || (Model.IsInvalidDeprivation.HasValue && Model.IsInvalidDeprivation.Value)))
                {
                    ColorTabCertificate = "Red";
                    return "Удостоверение(Недействительно)";
                   
                    
                }

                if (Model.UTMLimitationByFSSP.HasValue && Model.UTMLimitationByFSSP.Value)
                {
                    ColorTabCertificate = "Red";
                    return "Удостоверение(ФССП)";
                }

                ColorTabCertificate = "Black";
                return "Удостоверение";
            }
        }

        /// <summary>
        /// Runs a database query on each read, using the shared _context; Model.Number must have a
        /// value.
        /// </summary>
        public int CountAdministrativeViolationUnpaid
        {
            get
            {
                return new AdministrativeViolationViewDAO(_context).GetUnpaidByPersonNumber(Model.Number.Value).Count;
            }
        }

        public string ColorTabCertificate
        {
            get;
            set;
        }
        #endregion Удостоверения       

        /// <summary>
        /// Выводить сообщение о наличии в реестре сторожевого контроля
        /// </summary>
        public string PersonTitle
        {
            get
            {
                // Each read checks the guard control register, and for a listed person it shows a
                // warning dialog as a side effect, so binding to this title can show that dialog.
                if (this.GetDAO<GuardControlDAO>().CheckPerson(Model))
                {
                    // The line saying operations are forbidden is added only when region option
                    // 132 is "1".
                    string strOption = this.GetDAO<RegionOptionDAO>().Get(132L).ValueData == "1" ? "\nОперации, кроме правонарушений и наложения ограничений, запрещены областной опцией." : "";

                    List<string> notes = this.GetDAO<GuardControlDAO>().GetNote(Model);
                    string notesList = "";
                    // One note is shown as a single "Примечание" line, or nothing if that note is
                    // null. Several notes get a count header followed by the notes.
                    if (notes.Count == 1)
                    {
                        notesList = notes[0] != null ? "\nПримечание: " + notes[0] : "";
                    }
                    else if (notes.Count > 0)
                    {
                        notesList = string.Format("\nНайдено записей в реестре сторожевого контроля: {0}", notes.Count);
                        foreach (var item in notes)
                        {
                            // The length is checked before each note is added, so the text can go
                            // past 350 characters by one note. For example, with 200-character
                            // notes the header plus one note stays under 350, the second note
                            // takes it to about 460, and the third pass adds the "....." pointer
                            // and stops.
                            if (notesList.Length > 350)
                            {
                                notesList += "\n.....\n(Полный список записей в разделе Угон и хищение->Сторожевой контроль)";
                                break;
                            }
                            notesList += item != null ? "\nПримечание: " + item : "";
                        }
                    }
                    _view.ShowMessage("Данное лицо включено в реестр сторожевого контроля!" + strOption + (!string.IsNullOrWhiteSpace(notesList) ? notesList : string.Empty), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return string.Format("Операции лица {0} (СТОРОЖЕВОЙ КОНТРОЛЬ)", Model.Name);
                }
                else
                    return string.Format("Операции лица {0}", Model.Name);
            }
        }

        /// <summary>
        /// Индекс активной вкладки основной
        /// </summary>
        private int _selectedTabIndex;
        /// <summary>
        /// Raises the change notification on every set, even when the value is the same.
        /// </summary>
        public int SelectedTabIndex
        {
            get
            {
                return _selectedTabIndex;
            }
            set
            {
                _selectedTabIndex = value;
                OnPropertyChanged(() => SelectedTabIndex);
            }
        }

        /// <summary>
        /// Индекс активной вкладки удостоверения
        /// </summary>
        private int _selectedCertificateTabIndex;
        public int SelectedCertificateTabIndex
        {
            get
            {
                return _selectedCertificateTabIndex;
            }
            set
            {
                _selectedCertificateTabIndex = value;
                OnPropertyChanged(() => SelectedCertificateTabIndex);
            }
        }

        #endregion Models (для деталей)

        #region Детали

        #region Операции

        /// <summary>
        /// Created in the constructor; the other tab view models below are set only when their tabs
        /// are loaded, so they can be null.
        /// </summary>
        public OperationDataControlViewModel OperationDataViewModel { get; private set; }

        public CarDataControlViewModel CarRegistrationOperationDataViewModel { get; set; }

        public CarTempRegistrationOperationDataViewModel CarTempRegistrationOperationDataViewModel { get; private set; }

        public AdministrativeViolationDataViewModel AdministrativeViolationDataViewModel { get; private set; }

        public AdministrativePrescriptionDataViewModel AdministrativePrescriptionDataViewModel { get; private set; }

        public PresentmentDataViewModel PresentmentDataViewModel { get; private set; }

        public AdministrativeAdmonishmentDataViewModel AdministrativeAdmonishmentDataViewModel { get; private set; }

        public CommonCertificateIssueDataViewModel CertificateIssueDataViewModel { get; private set; }

        public CommonCertificateIssueDataViewModel TemptCertificateIssueDataViewModel { get; private set; }

        public GibddDeprivationDataViewModel GibddDeprivationDataViewModel { get; private set; }

        public TimeResolutionIssueOperationDataViewModel TimeResolutionIssieOperationDataViewModel { get; private set; }

        public PaymentDocumentDataViewModel PaymentDocumentDataViewModel { get; private set; }

        public GISGMPChargeDataViewModelControl GISGMPChargeDataViewModelControl { get; private set; }

        public GISGMPQuittanceDataViewModel GISGMPQuittanceDataViewModelControl { get; private set; }

        public GISGMPRefundDataViewModelControl GISGMPRefundDataViewModelControl { get; private set; }

        public TransitIssuanceDataViewModel TransitIssuanceDataViewModel { get; private set; }

        public EducationDocumentDataViewModel EducationDocumentDataViewModel { get; private set; }

        public AttractionRegistrationOperationDataViewModel AttractionRegistrationOperationDataViewModel { get; private set; }

        public TaxiOperationDataViewModel TaxiOperationDataViewModel { get; private set; }

        public GISGMPPaymentDataViewModelControl GISGMPPaymentDataViewModel { get; private set; }
        public CheckupOtherInspectorateDataViewModel CheckupOtherInspectorateDataViewModel { get; private set; }
        public EquipmentDataViewModel EquipmentDataViewModel { get; private set; }
        public RevisionScheduledDataViewModel RevisionScheduledDataViewModel { get; private set; }
        public RevisionUnscheduledDataViewModel RevisionUnscheduledDataViewModel { get; private set; }
        public PersonRestrictionDataViewModel PersonRestrictionDataViewModel { get; private set; }
     
        /// <summary>
        /// Обновление начислений и квитанций
        /// </summary>
        private void RefreshGISGMPPaymentAndCharge()
        {
            // The null-conditional calls skip tabs whose view models were never created.
            GISGMPPaymentDataViewModel?.RefreshCommand.Execute(null);

            GISGMPChargeDataViewModelControl?.RefreshCommand.Execute(null);
        }
        #endregion Операции

        #endregion Детали

        #region Методы

        public virtual ICommand GISGMPPaymentOnPersonCommand { get { return new RelayCommand(GISGMPPaymentOnPerson); } }
        /// <summary>
        /// Создание начислений и перевод их в оплаченное состояние по физическому лицу
        /// </summary>
        public void GISGMPPaymentOnPerson()
        {
            _view.GISGMPPaymentOnPerson.Execute(DataFormExecuteType.Create, (personItem) => { }, Model);
            PersonSummuryView personSummuryView = Client.GetSummuryPayment(_personNumber, System.DateTime.Now);
            PersonSummuryView.GovernmentDutyResidue = personSummuryView.GovernmentDutyResidue;
            PersonSummuryView.DutyResidue = personSummuryView.DutyResidue;
        }

        #region Команды USMT
        public virtual ICommand USMTRegisterInformationCommand
        {
            get { return new RelayCommand(USMTRegisterInformation); }
        }

        /// <summary>
        /// Занести информацию в USMT
        /// </summary>
        public void USMTRegisterInformation()
        {
            if (CertificateIssueDataViewModel != null)
            {
                _view.USMTRegisterInformation.Execute(DataFormExecuteType.Create, null, Model, CertificateIssueDataViewModel.Certificate);
            }
            else
            {
                _view.USMTRegisterInformation.Execute(DataFormExecuteType.Create, null, Model, null);
            }
        }
        #endregion Команды USMT
        #endregion Методы
         
        #region Проверка заполненности юр. лица
        /// <summary>
        /// Validates only non-physical persons and always returns true for physical ones. INN and
        /// OGRN use the Person checks; KPP must be exactly 9 characters, so an 8-character value
        /// such as "12345678" is reported. All problems are shown in one warning and false is
        /// returned.
        /// </summary>
        private bool checkPersonRequisites(PersonView person)
        {
            if (!person.IsPhysical)
            {
                List<string> missingIdsList = new List<string>();

                if (!IS.DaldeNia.Platform.Core.Data.Person.CheckInn(person.Inn))
                {
                    missingIdsList.Add("ИНН");
                }

                if (!IS.DaldeNia.Platform.Core.Data.Person.CheckOgrn(person.Ogrn))
                {
                    missingIdsList.Add("ОГРН");
                }

                if (string.IsNullOrEmpty(person.Kpp) || person.Kpp.Length != 9)
                {
                    missingIdsList.Add("КПП");
                }

                if ( missingIdsList.Count > 0)
                {
                    showMissingFieldsWarning(missingIdsList);
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Uses the plural wording when more than one field is missing. For example, ["ИНН", "КПП"]
        /// gives "Отсутствуют или некорректны ИНН, КПП лица", while a single field uses the
        /// singular wording.
        /// </summary>
        public void showMissingFieldsWarning (List<string> missingFieldsList)
        {

            string message = (missingFieldsList.Count > 1 ? "Отсутствуют или некорректны" : "Отсутствует или некорректен") + " "
                + string.Join(", ", missingFieldsList) + " лица";
            _view.ShowMessage(message, MessageBoxButton.OK, MessageBoxImage.Warning);
        }
        #endregion Проверка заполненности юр. лица

        /// <summary>
        /// Refreshes the GISGMP payment and charge tabs, skipping those that have not been created.
        /// </summary>
        private void RefreshPayments()
        {
            RefreshGISGMPPaymentAndCharge();
        }


    }
}
