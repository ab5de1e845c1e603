/*
 * Drives a screen with two grids: persons drawn from the base data collection, and a register of
 * SMEV queries held in RegisterDataCollection. The constructor builds the print group and the
 * register toolbar, then sets the filter and a two-day date window while refreshes are still
 * disabled, then turns on _isInisialize and loads both grids once. RefreshCollection reloads both
 * grids for the current inspectorate scope and dates. The filter setter reloads only the register.
 * Register commands act on SelectedItemRegister and person commands act on SelectedItem. An answer
 * request goes through SMEVAgent and, when it succeeds, reloads only the affected register row.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.Core.Data.Domain.SMEV;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.SMEV;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.SMEV;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Windows;

namespace IS.DaldeNia.UI.Operation.SMEV.ViewModel
{
    public class PersonSmevViewDataViewModel : AbstractDataViewModel<PersonSmevView, PersonSmevViewDAO, IPersonSmevView>
    {
        #region baritems
        /// <summary>
        /// Registered with AbstractViewModel as the owner type and a null default, so the
        /// constructor has to assign a collection before CreateToolBarRegister calls Clear on it.
        /// </summary>
        public static readonly DependencyProperty BarsRegisterProperty = DependencyProperty.Register("BarsRegister", typeof(ObservableCollection<BarModel>), typeof(AbstractViewModel), new PropertyMetadata(null));
        /// <summary>
        /// Created in the constructor before CreateToolBarRegister runs, because that method puts
        /// it on the bar and appends the three print commands to its Commands.
        /// </summary>
        private MyGroupCommand PrintGroupCommand;
        public ObservableCollection<BarModel> BarsRegister
        {
            get { return (ObservableCollection<BarModel>)GetValue(BarsRegisterProperty); }
            set { SetValue(BarsRegisterProperty, value); }
        }
        /// <summary>
        /// Clears and rebuilds the single register bar. It needs BarsRegister and PrintGroupCommand
        /// to be set, and the constructor assigns both just before calling it.
        /// </summary>
        protected void CreateToolBarRegister()
        {
            BarsRegister.Clear();
            BarModel groupsRegister = new BarModel();
            BarsRegister.Add(groupsRegister);
            // Each command property builds a new MyCommand on every read, so the bar holds the
            // instances made at this moment, with rights checked now.
            groupsRegister.Commands.Add(DeleteFromRegisterCommand);
            groupsRegister.Commands.Add(SendRequestForGettingAnswerCommand);
            groupsRegister.Commands.Add(PrintGroupCommand);
            PrintGroupCommand.Commands.Add(PrintResponseCommand);
            PrintGroupCommand.Commands.Add(PrintStatisticCommand);
            PrintGroupCommand.Commands.Add(PrintRequestsReportCommand);
        }

        #endregion

        /// <summary>
        /// Order matters here. The filter setter runs while _isInisialize is still false, so it
        /// loads nothing. The dates are then set, the flag goes true, and RefreshCollection
        /// performs the single initial load of both grids with those dates.
        /// </summary>
        public PersonSmevViewDataViewModel(DataFormExecuteType executeType, IPersonSmevView view, object[] properties)
            : base(executeType, view, properties)
        {
            PrintGroupCommand = new MyGroupCommand()
            {
                Caption = "",
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png")
            };
            BarsRegister = new System.Collections.ObjectModel.ObservableCollection<BarModel>();

            CreateToolBarRegister();

            RegisterDataCollection =
                new RangeListCollectionView(new List<SMEVQueryView>());
            IsOnlyCurrentInspectorsQueries = true;
            EndDate = DateTime.Now;
            // If now is day D at 14:00, BeginDate is D-2 at 14:00. The register query widens this
            // to the start of D-2 through the end of D, while the person query gets the raw times.
            BeginDate = DateTime.Now.AddDays(-2);
            _isInisialize = true;
            RefreshCollection();
        }

        #region Запросы к банку СМЭВ

        private MyCommand DeleteFromRegisterCommand
        {
            get
            {
                // Whether the command is enabled comes from UserHasRights with "DL", evaluated
                // once when the toolbar is built.
                return new MyCommand(DeleteFromRegister, UserHasRights<SMEVQuestion>("DL"))
                {
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/delete2_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/delete2_16.png"),
                    Caption = "Удалить запрос"
                };
            }
        }

        /// <summary>
        /// Does nothing without a selection, and returns silently when CheckCanEdit rejects the
        /// row. After a Yes it deletes by Id and commits, then reloads both grids. Only
        /// ApplicationException becomes a message; other exceptions propagate.
        /// </summary>
        private void DeleteFromRegister()
        {
            if (SelectedItemRegister != null)
            {
                if (!CheckCanEdit(SelectedItemRegister))
                {
                    return;
                }
                if (_view.ShowMessage("Вы уверены, что хотите удалить запись?", System.Windows.MessageBoxButton.YesNo, MessageBoxImage.Warning) == System.Windows.MessageBoxResult.Yes)
                {
                    try
                    {
                        GetDAO<SMEVQuestionDAO>().DeleteAndCommit(SelectedItemRegister.Id);
                        RefreshCollection();
                    }
                    catch (System.ApplicationException ex)
                    {
                        _view.ShowMessage("Невозможно удалить запись. " + Platform.Common.ExceptionHelper.GetFullMessage(ex), System.Windows.MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
            }
        }
        #endregion

        #region Запросить ответ
        private MyCommand SendRequestForGettingAnswerCommand
        {
            get
            {
                return new MyCommand(SendRequestForGettingAnswer, UserHasRights<SMEVQuestion>("IN"))
                {
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/import_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/import_16.png"),
                    Caption = "Запросить ответ"
                };
            }
        }

        /// <summary>
        /// Acts only when IsGotResult is explicitly false. Null or true does nothing and shows no
        /// message. The Type string chooses between the short and the full FNS calls, and isUL is
        /// true for the ЕГРЮЛ variants. Any exception, including one from the long cast or from
        /// SMEVAgent, is shown as a message instead of propagating.
        /// </summary>
        private void SendRequestForGettingAnswer()
        {
            try
            {
                if (SelectedItemRegister != null)
                {
                    if (SelectedItemRegister.IsGotResult != null)
                    {
                        if (SelectedItemRegister.IsGotResult == false)
                        {
                            if ((SelectedItemRegister.Type == "ФНС/ЕГРИП") || (SelectedItemRegister.Type == "ФНС/ЕГРЮЛ"))
                            {
                                var isUL = SelectedItemRegister.Type == "ФНС/ЕГРЮЛ";
                                if (new SMEVAgent().FNSResponseSMEV(isUL, (long)SelectedItemRegister.Inspector_Id, SelectedItemRegister.Person_Id,
                                                                       SelectedItemRegister.SMEVIdentifire, SelectedItemRegister.Id))
                                {
                                    // Runs only when the agent returns true, and it re-reads just
                                    // this row instead of reloading the whole register.
                                    RefreshRegisterCollectionById(SelectedItemRegister);
                                }
                            }
                            //Полная выписка из ЕГРИП/ЕГРЮЛ.
                            else if ((SelectedItemRegister.Type == "ФНС/ЕГРИППолные") || (SelectedItemRegister.Type == "ФНС/ЕГРЮЛПолные"))
                            {
                                var isUL = SelectedItemRegister.Type == "ФНС/ЕГРЮЛПолные";
                                if (new SMEVAgent().FNSFullResponseSMEV(isUL, (long)SelectedItemRegister.Inspector_Id, SelectedItemRegister.Person_Id,
                                                                       SelectedItemRegister.SMEVIdentifire, SelectedItemRegister.Id))
                                {
                                    RefreshRegisterCollectionById(SelectedItemRegister);
                                }
                            }
                            else
                            {
                                _view.ShowMessage("Данный тип запроса не поддерживает получение ответа.", System.Windows.MessageBoxButton.OK, MessageBoxImage.Warning);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                _view.ShowMessage("Ошибка при запросе на получение ответа." + Platform.Common.ExceptionHelper.GetFullMessage(ex), System.Windows.MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
        #endregion

        #region Командные кнопки

        /// <summary>
        /// The main bar for the person grid carries only Operation and Show. The register commands
        /// live separately in BarsRegister.
        /// </summary>
        protected override void CreateToolBar()
        {
            base.Bars.Clear();
            BarModel grouds = new BarModel();
            base.Bars.Add(grouds);
            grouds.Commands.Add(OperationCommand);
            grouds.Commands.Add(ShowCommand);
        }
        #endregion

        #region Команда запроса к СМЭВ по лицу

        /// <summary>
        /// Loads the full person view to get Inn and Ogrn. It then opens the SMEV question form in
        /// View mode with no item, passing the person id and the current inspector id.
        /// </summary>
        public void SMEVQuestion()
        {
            if (SelectedItem != null)
            {
                // запрос по СМЭВ
                var person = GetDAO<PersonViewDAO>().GetById(SelectedItem.Id);

                _view.SMEVQuestionDataForm.Execute(DataFormExecuteType.View, null, person.Inn, person.Ogrn, SelectedItem.Id, Current.Inspector_Id);
            }
        }
        #endregion

        #region Печать

        /// <summary>
        /// All three print commands are always enabled (true), unlike delete and request, which
        /// depend on user rights.
        /// </summary>
        private MyCommand PrintResponseCommand
        {
            get
            {
                return new MyCommand(
                        PrintResponse,
                        true
                    )
                {
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png"),
                    Caption = "Печать ответа"
                };
            }
        }

        private MyCommand PrintStatisticCommand
        {
            get
            {
                return new MyCommand(
                        PrintStatistic,
                        true
                    )
                {
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png"),
                    Caption = "Печать статистики запросов"
                };
            }
        }

        private MyCommand PrintRequestsReportCommand
        {
            get
            {
                return new MyCommand(
                        PrintRequestsReport,
                        true
                    )
                {
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png"),
                    Caption = "Печать отчета о запросах"
                };
            }
        }

        /// <summary>
        /// Uses the raw BeginDate and EndDate rather than whole-day bounds, and ignores both the
        /// selection and the inspector filter.
        /// </summary>
        private void PrintStatistic()
        {
            SMEVPrintManager.PrintSmevStatistic(BeginDate, EndDate, ClientOptionManager.TemplatesType);
        }
        /// <summary>
        /// Prints the answer for the selected register row, and does nothing when no row is
        /// selected.
        /// </summary>
        private void PrintResponse()
        {
            if (SelectedItemRegister != null)
            {
                SMEVPrintManager.PrintResponse(SelectedItemRegister.Id, ClientOptionManager.TemplatesType);
            }
        }

        #endregion

        #region Операции по лицу
        private MyCommand OperationCommand
        {
            get
            {
                return new MyCommand(
                        Operation,
                        true
                    )
                {
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/document_gear_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/document_gear_16.png"),
                    Caption = "Операции лица"
                };
            }
        }

        /// <summary>
        /// Opens the person operations form on the SMEVQuestionAndAnswer page, using the person
        /// view loaded by id.
        /// </summary>
        void Operation()
        {
            if (SelectedItem != null)
            {
                _view.PersonOperationForm.Execute(ExecuteType.View, GetDAO<PersonViewDAO>().GetById(SelectedItem.Id,0), null, PersonOperationPage.SMEVQuestionAndAnswer);
            }
        }

        #endregion

        #region Общие функции

        /// <summary>
        /// Chooses the edit form by PersonGroup_Id and passes a new entity carrying only Id. There
        /// is no null check on SelectedItem here. Any group other than Physical or Juridical throws
        /// NotSupportedException.
        /// </summary>
        protected override void Show()
        {
            if (SelectedItem.PersonGroup_Id == (long)PersonGroupType.Physical)
            {
                _view.PhysicalPersonEditForm.Execute(ExecuteType.View, new PhysicalPerson { Id = SelectedItem.Id });
            }
            else if (SelectedItem.PersonGroup_Id == (long)PersonGroupType.Juridical)
            {
                _view.JuridicalPersonEditForm.Execute(ExecuteType.View, new JuridicalPerson { Id = SelectedItem.Id });
            }
            else
            {
                throw new NotSupportedException(String.Format("Неизместная группа лица: {0}.", SelectedItem.PersonGroup_Id));
            }
        }

        #endregion

        #region Вспомогательные методы

        /// <summary>
        /// Keeps refreshes disabled until the constructor has set the dates and the filter. Until
        /// then, calls from RefreshCollection and the filter setter do nothing.
        /// </summary>
        private bool _isInisialize = false;
        /// <summary>
        /// The item argument is ignored and both grids are reloaded. A non-main inspectorate passes
        /// its own Inspectorate_Id, and a main one passes null. The person list gets the raw dates,
        /// while the register gets the dates widened to whole days plus the filter flag and the
        /// current inspector.
        /// </summary>
        protected override void RefreshCollection(PersonSmevView item)
        {
            if (_isInisialize)
            {
                CollectionHelper.Refresh(DataCollection, Client.Get(
                                                (Current.IsMain ? null : (long?)Current.Inspectorate_Id),
                                               BeginDate, EndDate));
                CollectionHelper.Refresh(RegisterDataCollection, GetDAO<SMEVQuestionDAO>().GetAll(
                                                (Current.IsMain ? null : (long?)Current.Inspectorate_Id), BeginDate.StartOfDay(), EndDate.EndOfDay(), IsOnlyCurrentInspectorsQueries, Current.Inspector_Id));
            }
        }
        /// <summary>
        /// A null item does nothing. Otherwise the row's view is re-fetched by Id, swapped into
        /// RegisterDataCollection, and the parent-refresh and collection-refreshed notifications
        /// are raised in that order.
        /// </summary>
        protected virtual void RefreshRegisterCollectionById(SMEVQueryView item)
        {
            if (item != null)
            {
                var smev = GetDAO<SMEVQuestionDAO>().GetByIdView(item.Id);
                CollectionHelper.RefreshItem(RegisterDataCollection, smev);
                OnRefreshParent();
                OnCollectionRefreshed();
            }
        }
        private bool _isOnlyCurrentInspectorsQueries;
        /// <summary>
        /// Assigned an empty RangeListCollectionView in the constructor. SelectedItemRegister
        /// dereferences it, so it must not be null.
        /// </summary>
        public RangeListCollectionView RegisterDataCollection { get; set; }
        /// <summary>
        /// Returns null when no item is current. An item of another type fails Trace.Assert and
        /// then still returns null, because the as cast yields null.
        /// </summary>
        public SMEVQueryView SelectedItemRegister
        {
            get
            {
                if (RegisterDataCollection.CurrentItem != null)
                {
                    var item = RegisterDataCollection.CurrentItem as SMEVQueryView;

                    Trace.Assert(item != null, "Объект коллекции имеет неверный тип.");

                    return item;
                }

                return null;
            }
        }

        /// <summary>
        /// Opens the full SMEVQuestion loaded by Id, not the view row shown in the grid.
        /// </summary>
        public void DataGridDoubleClickRegister()
        {
            if (SelectedItemRegister != null)
            {
                _view.ShowQuery(GetDAO<SMEVQuestionDAO>().GetById(SelectedItemRegister.Id));
            }
        }

        /// <summary>
        /// Plain auto-properties with no change notification. Changing them does not reload
        /// anything until the next RefreshCollection.
        /// </summary>
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsOnlyCurrentInspectorsQueries
        {
            get { return _isOnlyCurrentInspectorsQueries; }
            // The field is stored before the reload because GetAll reads the property back. The
            // reload uses the same whole-day bounds as RefreshCollection. Change notification
            // fires even when the reload is skipped.
            set
            {
                _isOnlyCurrentInspectorsQueries = value;
                if (_isInisialize)
                {
                    CollectionHelper.Refresh(RegisterDataCollection, GetDAO<SMEVQuestionDAO>().GetAll((Current.IsMain ? null : (long?)Current.Inspectorate_Id),
                                                                           BeginDate.StartOfDay(), EndDate.EndOfDay(), IsOnlyCurrentInspectorsQueries, Current.Inspector_Id));
                }
                OnPropertyChanged(() => IsOnlyCurrentInspectorsQueries);
            }
        }

        /// <summary>
        /// A double-click on the person grid does the same as OperationCommand, and does nothing
        /// when no person is selected.
        /// </summary>
        public override void DataGridDoubleClick()
        {
            Operation();
        }

        /// <summary>
        /// Passes the filter flag and the raw dates, so the report matches the register's scope but
        /// not its whole-day date widening.
        /// </summary>
        private void PrintRequestsReport()
        {
            SMEVPrintManager.PrintSmevRequestsReport(IsOnlyCurrentInspectorsQueries, BeginDate, EndDate, ClientOptionManager.TemplatesType);
        }
        #endregion
    }
}
