/*
 * Lists the deregistration information messages received within a date range, and lets the user
 * turn a selected message into a car deregistration operation. The constructor sets the range from
 * 1 January of the current year to the end of today, then loads the grid through
 * RefreshCollection; most data-changing actions reload the grid the same way.
 * CarDeregistrationOperation runs a chain of checks on the car and its owner before it opens the
 * creation form. It marks the message with HasOperation only after a record has actually been
 * created. DownloadBase walks groups of messages and copies a resolved object id onto group
 * members that lack one, collecting errors per group.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Operation.Reports;
using IS.DaldeNia.UI.Operation.QueryTemplate;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Windows;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.UI.Registration.WinForms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.DAL.Certificate;
using IS.DaldeNia.UI.Certificate.WinForms;
using IS.DaldeNia.DAL.Stealing;
using IS.DaldeNia.UI.Stealing.Infrastructure;
using IS.DaldeNia.UI.SpecialDocument.WinForms;
using DevExpress.XtraBars;
using System.Diagnostics;
using IS.DaldeNia.Platform.DAL;
using IS.DaldeNia.UI.Common.ClientInfrastructure;
using IS.DaldeNia.UI.AdministrativeViolation.WinForms;
using IS.DaldeNia.UI.Payment.WinForms;
using IS.DaldeNia.UI.Payment.Data;
using IS.DaldeNia.UI.Operation.WinForms;
using IS.DaldeNia.DAL.GISGMP;
using IS.DaldeNia.DAL.AdministrativeViolation;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.UI.GISGMP.WinForms;
using IS.DaldeNia.Core.Data.ClientQuery;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.UI.EPGU.WinForms;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    /// <summary>
    /// ViewModel для операций по снятию с учета
    /// </summary>
    public class USMTCarDeregistrationOperationViewModel : AbstractRegisterDataViewModel<USMTCarDeregistrationOperationView, USMTCarDeregistrationOperation, USMTCarDeregistrationOperationViewDAO, IUSMTOperationDataView<USMTCarDeregistrationOperation>>
    {
        #region Команды

        /// <summary>
        /// Команда снятия с учёта самоходной машины
        /// </summary>
        private MyCommand CarDeregistrationOperationCommand
        {
            // A new command is built on every read, so its enabled state comes from
            // UserHasRights("IN") at the moment the toolbar asks for it; executing it runs
            // CarDeregistrationOperation.
            get { return new MyCommand(CarDeregistrationOperation, UserHasRights("IN")) { Caption = "Снятие с учёта самоходной машины", LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/document_gear_32.png"), SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/document_gear_16.png") }; }
        }

        #endregion

        #region Корневые команды
        /// <summary>
        /// Created once in the constructor and refilled in CreateToolBar, so the toolbar keeps the
        /// same group instance across rebuilds.
        /// </summary>
        private MyGroupCommand ColorGroupCommand;
        #endregion

        #region Конструкторы
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="view"></param>
        public USMTCarDeregistrationOperationViewModel(IUSMTOperationDataView<USMTCarDeregistrationOperation> view)
            : base(view)
        {
            ColorGroupCommand = new MyGroupCommand
            {
                Caption = "",
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"),
            };
            // The range covers the year so far. On 15 March it runs from 1 January 00:00:00 to 15
            // March 23:59:59.059, because the last constructor argument is milliseconds.
            StartDate = new DateTime(DateTime.Now.Year, 1, 1); 
            EndDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59, 59);
            
            // StartDate and EndDate must be assigned before this call, because the refresh queries
            // by them.
            RefreshCollection();
        }
        #endregion
        #region Методы - команды
        /// <summary>
        /// Обновление данных
        /// </summary>
        /// <param name="item">Не используется</param>
        protected override void RefreshCollection(USMTCarDeregistrationOperationView item)
        {
            // The ignored item parameter aside, the bound DataCollection is refilled with whatever
            // Client.GetByDate returns for the current StartDate/EndDate.
            CollectionHelper.Refresh(DataCollection, Client.GetByDate(StartDate, EndDate));
            // The null-conditional call skips the grid update when no view is attached.
            _view?.UpdateGrid();
        }

        /// <summary>
        /// Создание панели
        /// </summary>
        protected override void CreateToolBar()
        {
            Bars.Clear();

            Bars.Clear();
            BarModel basic = new BarModel();
            basic.Commands.Add(ShowPersonCommand);
            basic.Commands.Add(ShowCommand);
            // Toolbar order is owner card, message card, deregistration, refresh, then the colour
            // legend.
            basic.Commands.Add(CarDeregistrationOperationCommand);
            // Clearing first means repeated CreateToolBar calls leave the group with a single
            // green legend entry instead of duplicates.
            ColorGroupCommand.Commands.Clear();
            ColorGroupCommand.Commands.Add(GreenColorCommand);
            basic.Commands.Add(RefreshCommand);
            basic.Commands.Add(ColorGroupCommand);
            Bars.Add(basic);


        }

        /// <summary>
        /// «Показать карточку» информационного сообщения
        /// </summary>
        protected override void Show()
        {
            // Opens the information message linked to the selected row in read-only mode, looked
            // up by SelectedItem.Id with a fixed second argument of 9. A null SelectedItem would
            // throw here.
            _view.InformationMessageEditForm.Execute(ExecuteType.View, new USMTInformationMessageDAO(_context).GetByObjectId(SelectedItem.Id, 9), null, null);
        }

        #region Методы - команды для операций по снятию с учету
        /// <summary>
        /// After a Yes confirmation, each group GUID from GetGuidGroupInformationMessageI02 is
        /// resolved to an object id, and that id is pushed to group members without one. A failure
        /// in one group is recorded and the loop moves on to the next group.
        /// </summary>
        public void DownloadBase()
        {
            string errors = string.Empty;
            if (_view.ShowMessage("Загрузка необработанных информационных сообщений может занять длительное время. Хотите продолжить?", "Внимание!", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                _view.SetWaitCursor();
                try
                {
                    // Both branches below assign objectId before it is read, so an id from the
                    // previous group is not reused.
                    string responseText = null;
                    long? objectId = null;
                    var informationMessageDAO = new USMTInformationMessageDAO(_context);
                    foreach (Guid guid in informationMessageDAO.GetGuidGroupInformationMessageI02())
                    {
                        try
                        {
                            // If a message is returned, its USMTObject_Id becomes the group's id.
                            // If null is returned, the id is parsed from the group message's
                            // ResultXml instead.
                            var informationMessage = informationMessageDAO.CheckIsNullObjectIdForGroup(guid);
                            List<USMTInformationMessage> informationMessageNull = null;
                            if (informationMessage == null)
                            {
                                informationMessage = informationMessageDAO.GetByMessageId(guid);
                                objectId = null;
                                // The parser fills responseText and objectId through ref
                                // parameters. The id is stored on the message only when it came
                                // back with a value.
                                new USMTQueryInfo().ResponseTextInformationMessage(informationMessage.ResultXml, ref responseText, ref objectId);
                                if (objectId.HasValue)
                                {
                                    informationMessage.USMTObject_Id = objectId;
                                    _context.SaveChanges();
                                }

                            }
                            else
                            {
                                objectId = informationMessage.USMTObject_Id;
                            }
                            // Group members whose object id is still null get the resolved id,
                            // with a save after each one. If no id was found, they are left
                            // unchanged.
                            informationMessageNull = informationMessageDAO.GetByMessageIdAndObjectIdNull(guid);
                            if (objectId.HasValue)
                            {
                                foreach (USMTInformationMessage messageWithoutObject in informationMessageNull)
                                {
                                    messageWithoutObject.USMTObject_Id = objectId;
                                    _context.SaveChanges();
                                }
                            }

                        }
                        catch (Exception e)
                        {
                            // Full exception texts from all failing groups are appended one after
                            // another, with nothing between them.
                            errors += ExceptionHelper.GetFullMessage(e);
                        }
                    }
                    if (!string.IsNullOrEmpty(errors))
                    {
                        // The dialog text is capped at 3400 characters, so 5000 characters of
                        // errors shows only the first 3400.
                        _view.ShowMessage(errors.Length > 3400 ? errors.Substring(0, 3400) : errors, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    RefreshCollection();

                }
                catch (Exception exc)
                {
                    // Reached when something outside the per-group handling fails, such as
                    // fetching the GUID list. The grid is still reloaded before the error is
                    // shown.
                    RefreshCollection();
                    _view.ShowMessage(exc.Message, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                finally
                {
                    // The wait cursor is restored on every path, including errors.
                    _view.SetDefaultCursor();
                }
            }
        }

        /// <summary>
        /// «Снятие с учета самоходной машины»
        /// </summary>
        private void CarDeregistrationOperation()
        {
            // With no selection nothing happens. Without Car_Id the user gets the "not found"
            // error. Any HasOperation value, even false, counts as already processed.
            if (SelectedItem != null)
            {
                if (SelectedItem.Car_Id.HasValue)
                {
                    if (!SelectedItem.HasOperation.HasValue)
                    {
                        // Person_Id must have a value, because .Value is read both here and when
                        // the form is opened below.
                        CarView carView = GetDAO<CarViewDAO>().GetByCarId(SelectedItem.Car_Id.Value);
                        // A true result from CheckGuardControlByPerson ends the method without any
                        // message from this code.
                        if (CheckGuardControlByPerson(carView.Person_Id.Value)) return;
                        // Collects blocking reasons; null means none were found. Later reasons are
                        // appended with a leading newline.
                        string message = null;
                        if (carView.IsInStealing == true)
                        {
                            message = "Машина в угоне.";
                        }
                        if (carView.IsInMortgage == true)
                        {
                            // A mortgage blocks only when there is no removal date and the user
                            // answers No. Answering Yes, or having a removal date, lets it pass.
                            if (!carView.MortgageCarRemovalDate.HasValue && _view.ShowMessage("Машина в залоге! Снять с учёта?", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
                                message = message + "\nМашина в залоге.";
                        }
                        if (carView.IsInLeasing == true)
                        {
                            message = message + "\nМашина в лизинге.";
                        }
                        if (carView.IsInConstraint == true)
                        {
                            message = message + "\nНа машину наложено ограничение.";
                        }
                        // Engine power is checked only when region option 189 has ValueData "1"
                        // and isTrailer returns false. A missing value or zero counts as unfilled.
                        if ((GetDAO<RegionOptionDAO>().Get(189)).ValueData == "1" && !(isTrailer(carView.MarkGroup_Id)))
                        {
                            if (!carView.EnginePowerKW.HasValue || carView.EnginePowerKW == 0)
                            {
                                message = message + "\nНе зполнено полей мощность ТС в кВт";
                            }
                            if (!carView.EnginePowerLS.HasValue || carView.EnginePowerLS == 0)
                            {
                                message = message + "\nНе зполнено полей мощность ТС в Лс";
                            }
                        }
                        if (message != null)
                        {
                            // All collected reasons are shown together in one dialog, and nothing
                            // is created.
                            _view.ShowMessage("Снятие с учёта запрещено. " + message, MessageBoxButton.OK,
                                MessageBoxImage.Exclamation);
                            return;
                        }
                        // If the user declines because of owner violations, creation is skipped
                        // but the grid is still reloaded below.
                        if (CheckPersonViolations(carView.Person_Id))
                        { 
                            StealingCarChecker stealingChecker = new StealingCarChecker();
                            stealingChecker.CheckCar(carView);
                            // A false result from either stealing check returns without reloading
                            // the grid.
                            if (!stealingChecker.ShowStealingIfFound(true))
                                return;
                            var stealingSpecialDocumentChecker = new StealingSpecialDocumentChecker(); 
                            if (!stealingSpecialDocumentChecker.CheckDocuments(carView, true)) 
                                return;
                            // создание CarDeregistrationOperation из USMTCarDeregistrationOperation
                            bool fromInformationMessage = true;
                            CarDeregistrationOperationEditWinForm win = new CarDeregistrationOperationEditWinForm();
                            // The form opens in Create mode with the owner, the car id and a
                            // freshly loaded CarView, and reloads the grid on success.
                            // fromInformationMessage is passed as true.
                            win.Execute(ExecuteType.Create, null, c => RefreshCollection(),
                                14L,
                                GetDAO<PersonViewDAO>().GetById(carView.Person_Id.Value, 0),
                                SelectedItem.Car_Id,
                                GetDAO<CarViewDAO>().GetByCarId(SelectedItem.Car_Id.Value), null,
                                fromInformationMessage);
                            // A non-zero created id is taken as proof the operation was saved.
                            // Only then is the message flagged, so cancelling the form leaves it
                            // unprocessed.
                            if (win.GetCreatedId() != 0)
                            {
                                // The flag is written through its own short-lived UnitOfWork and
                                // saved immediately, separate from _context.
                                using (UnitOfWork context = new UnitOfWork())
                                {
                                    //Ставим информационному сообщению признак что по нему создана операция
                                    (new USMTCarDeregistrationOperationDAO(context)).GetById(SelectedItem.Id).HasOperation = true;
                                    context.SaveChanges();
                                }
                            }
                        }
                        RefreshCollection();
                    }
                    else
                    {
                        _view.ShowMessage(
                            "По информационному сообщению уже создана операция снятия.",
                            MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else
                {
                    _view.ShowMessage(
                        "Машина не найдена по полному соответствию или найдено более 1 машины.",
                        MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }
        /// <summary>
        /// Проверка нарушений владельца
        /// </summary>
        /// <param name="person_Id"></param>
        /// <returns></returns>
        private bool CheckPersonViolations(long? person_Id)
        {
            // Returns true when fine checking is off, when no violations text comes back, or when
            // the user chooses to continue. It returns false only when the user answers No.
            if (ClientOptionManager.CheckFine)
            {
                // Trace.Assert reports a failed assertion for a null person_Id, and
                // person_Id.Value below would then throw.
                Trace.Assert(person_Id.HasValue);
                using (UnitOfWork context = new UnitOfWork())
                {
                    string violationsMessage = new AdministrativeViolationDAO(context).CheckPersonViolations(person_Id.Value);
                    if (!string.IsNullOrEmpty(violationsMessage))
                    {
                        if (_view.ShowMessage(violationsMessage + Environment.NewLine + "Продолжить?", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// «Печать»
        /// </summary>
        protected override void Print()
        {

        }


        /// <summary>
        /// Открытие информации о владельце.
        /// </summary>
        protected override void ShowPerson()
        {
            if (SelectedItem != null)
            {
                // Both the car and the owner must have been matched. If nothing is selected, the
                // method does nothing.
                if ((SelectedItem.Car_Id.HasValue) && (SelectedItem.Person_Id.HasValue))
                {
                    base.ShowPerson();
                }
                else
                {

                    _view.ShowMessage("Данные о владельце недоступны, так как машина не была найдена по полному соответствию, либо было найдено несколько машин!", MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Команда для окраски записей
        /// </summary>
        private MyParentCommand GreenColorCommand
        {
            get
            {
                // A green legend entry for rows whose operation has been carried out. A new
                // instance is built on each read.
                return new MyParentCommand(MyParentCommandType.Clear, null, Color.Green) { Caption = "- Операция проведена" };
            }
        }

        protected override PersonOperationPage OperationType
        {
            get
            {
                // Owner cards opened from this list use the Registration page.
                return PersonOperationPage.Registration;
            }
        }

        /// <summary>
        /// Проверка транспортного средства на тракторную группу.
        /// </summary>
        /// <param name="markGroupId">MarkGroup_Id транспортного средства.</param>
        private bool isTrailer(long? markGroupId)
        {
            // Получаем MarkGroupId для родителя транспортного средства.
            long? parentMarkGroupId = GetDAO<MarkGroupDAO>().GetById(markGroupId.Value).ParentMarkGroup_Id;
            // Returns true when the group itself or its parent group is one of the three listed
            // ids. markGroupId.Value above throws when markGroupId is null.
            if (
                markGroupId == 3 || // Тракторы.
                markGroupId == 4 || // Самоходные машины и прицепы к ним.
                markGroupId == 10 || // Буксируемые устройства (прицепы).
                parentMarkGroupId == 3 || // Тракторы.
                parentMarkGroupId == 4 || // Самоходные машины и прицепы к ним
                parentMarkGroupId == 10 // Буксируемые устройства (прицепы).
                ) return true;
            else return false;
        }

        /// <summary>
        /// Функция заполнения карточки "Поиск ТС по запросу из ГИБДД"
        /// </summary>
        public void USMTCarFoundDataWinForm()
        {
            // Passes option type 14L with the selected message's VIN, certificate series and
            // certificate number. This is the same order that the four-element branch of
            // USMTCarFoundDataViewModel's constructor reads into its option type, workNumber,
            // certificateSeries and certificateNumber.
            _view.USMTCarFoundDataWinForm.Execute(Platform.Core.Data.Enum.DataFormExecuteType.Suitable, null,
                14L,
                SelectedItem.VIN,
                SelectedItem.CertificateSeries,
                SelectedItem.CertificateNumber);
        }

        /// <summary>
        /// Reloads the message list after a deregistration operation is created.
        /// </summary>
        private void CarDeregistrationOperationCreated(CarDeregistrationOperation item)
        {
            RefreshCollection();
        }
    }
}
