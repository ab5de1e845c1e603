/*
 * Drives the checkup operation journal: it loads checkup records filtered by period and
 * inspectorate into DataCollection, builds the toolbar and opens related forms for the selected
 * row. The constructor fills the inspectorate list, picks the user's current inspectorate, sets
 * the period from 1 January to the end of today and loads the list; changing Inspectorate reloads
 * it. DownloadBase walks stored information-message groups and writes an object id onto their
 * messages, collecting errors group by group. ShowPerson opens the owner of the selected record,
 * either through the base class or by searching machines by VIN and certificate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.DAL.Common;
using DevExpress.XtraEditors;


namespace IS.DaldeNia.UI.Operation.ViewModels
{
    /// <summary>
    /// Модель представления для форма журнала учета операций техосмотр
    /// </summary>
    public class USMTCheckupOperationViewModel : AbstractRegisterDataViewModel<USMTCheckupOperationView, USMTCheckupOperationCar, USMTCheckupOperationViewDAO, IUSMTOperationDataView<USMTCheckupOperationCar>>
    {
        /// <summary>
        /// Drop-down toolbar group that holds the colour legend entries; its command list is
        /// refilled in CreateToolBar.
        /// </summary>
        private MyGroupCommand ColorGroupCommand;
        

        public USMTCheckupOperationViewModel(IUSMTOperationDataView<USMTCheckupOperationCar> view) : base(view)
        {
            ColorGroupCommand = new MyGroupCommand()
            {
                Caption = "", //палитра
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"),
            };

            // Inspectorate is assigned through its setter, so this already reloads the list once
            // before the dates below are set; SingleOrDefault gives null when the user's
            // inspectorate is not in the list and throws if it appears twice.
            Inspectorates = GetDAO<InspectorateDAO>().GetAllWithoutZeroInspectorate().ToList();
            Inspectorate =  (Inspectorates.Where(x => x.Id == Current.Inspectorate_Id)).SingleOrDefault();
            // The period runs from 00:00 on 1 January of the current year to 23:59:59.059 today,
            // e.g. on 15 March the list covers 1 January to the evening of 15 March.
            StartDate = new DateTime(DateTime.Now.Year, 1, 1, 0, 0, 0, 0);
            EndDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59, 59);
            // Second load, now with both the inspectorate and the dates in place.
            RefreshCollection();
        }


        public List<Inspectorate> Inspectorates { get; set; }

        private Inspectorate _inspectorate;

        public Inspectorate Inspectorate
        {
            get { return _inspectorate; }
            set
            {
                // Only a different instance triggers work; assigning the same object again neither
                // reloads nor notifies.
                if (!ReferenceEquals(_inspectorate, value))
                {
                    // An inspectorate with Code 0 counts as no selection and is stored as null,
                    // which makes RefreshCollection pass a null id to GetByDate.
                    if (value != null && value.Code != 0)
                        _inspectorate = value;
                    else
                        _inspectorate = null;
                    
                    // The list is reloaded before the change notification, so by the time
                    // listeners hear of the change DataCollection already matches it.
                    RefreshCollection();
                    OnPropertyChanged(() => Inspectorate);
                }
            }
        }


        protected override void RefreshCollection(USMTCheckupOperationView item)
        {
            // Passes the selected inspectorate's Id, or null when none is set, together with the
            // period bounds.
            CollectionHelper.Refresh(DataCollection, Client.GetByDate(Inspectorate != null ? (long?)Inspectorate.Id : null, StartDate,
                                                                          EndDate));
            // _view may be null here, so the grid is only redrawn when a view is attached.
            if (_view != null) _view.UpdateGrid();
        }

        protected override void CreateToolBar()
        {
            //Панель кнопок
            Bars.Clear();
            Bars.Clear();
            var bar1 = new BarModel();
            //Добавляем кнопки на панель

            bar1.Commands.Add(ShowPersonCommand);
            bar1.Commands.Add(ShowCommand);
            // Cleared first so that rebuilding the toolbar does not add the green entry a second
            // time.
            ColorGroupCommand.Commands.Clear();
            ColorGroupCommand.Commands.Add(GreenColorCommand);
          
            bar1.Commands.Add(RefreshCommand);
            bar1.Commands.Add(ColorGroupCommand);

            Bars.Add(bar1);
        }

        protected override void Show()
        {
            // Opens, read-only, the information message looked up by the selected record's Id.
            _view.InformationMessageEditForm.Execute(ExecuteType.View,
            new USMTInformationMessageDAO(this._context).GetByObjectId(SelectedItem.Id, 8), null, null);

        }


        public void DownloadBase()
        {
            var resultMessage = string.Empty;
            string _responseTextInformationMessage = null;
            Int64? _objectId = null;
            // Nothing happens unless the user answers Yes.
            if (_view.ShowMessage("Загрузка необработанных информационных сообщений может занять длительное время. Хотите продолжить?", "Внимание!", MessageBoxButton.YesNo,
                              MessageBoxImage.Question) != MessageBoxResult.Yes) return;
            _view.SetWaitCursor();
            try
            {
                var usmtInformationMessageDAO = new USMTInformationMessageDAO(this._context);
                // Each id names a group of information messages to be bound to an object.
                var ids = usmtInformationMessageDAO.GetGuidGroupInformationMessageI01();
                foreach (var id in ids)
                {
                    // Each group is handled in its own try, so one failing group does not stop the
                    // others.
                    try
                    {
                        // When this returns a message its USMTObject_Id is reused; when it returns
                        // null the object id has to be read from the group message's response XML.
                        USMTInformationMessage infoMessage = usmtInformationMessageDAO.CheckIsNullObjectIdForGroup(id);
                        List<USMTInformationMessage> messagesWithoutObject = null;
                        
                        if (infoMessage == null)
                        {
                            infoMessage = usmtInformationMessageDAO.GetByMessageId(id);

                            USMTQueryInfo queryInfo = new USMTQueryInfo();
                            // Parses ResultXml and hands the object id back through the ref
                            // argument; when it yields no value nothing is saved for this message.
                            queryInfo.ResponseTextInformationMessage(infoMessage.ResultXml, ref _responseTextInformationMessage,
                                                             ref _objectId);

                            if (_objectId.HasValue)
                            {
                                infoMessage.USMTObject_Id = _objectId;
                                _context.SaveChanges();
                            }
                        }
                        else
                        {
                            _objectId = infoMessage.USMTObject_Id;
                        }

                        ////пишем в бд пропавшие сообщения 
                        messagesWithoutObject = usmtInformationMessageDAO.GetByMessageIdAndObjectIdNull(id);
                   
                        // Messages of the group still lacking an object get the same id, each
                        // saved separately; with no id they stay as they are.
                        if (_objectId.HasValue)
                        {
                            foreach (var messageWithoutObject in messagesWithoutObject)
                            {
                                messageWithoutObject.USMTObject_Id = _objectId;
                                _context.SaveChanges();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error text is appended and the loop moves on to the next group.
                        resultMessage += ex.GetFullMessage();
                    }
                }
                // All group errors are shown in one box, cut to 3400 characters; a 5000-character
                // text shows only its first 3400.
                if (!string.IsNullOrEmpty(resultMessage))
                    _view.ShowMessage(resultMessage.Length > 3400 ? resultMessage.Substring(0, 3400) : resultMessage,
                                                                   MessageBoxButton.OK, MessageBoxImage.Error);

                RefreshCollection();
            }
            catch (Exception ex)
            {
                // The list is reloaded even after a failure, so changes saved before the error are
                // shown.
                RefreshCollection();
                _view.ShowMessage(ex.Message, MessageBoxButton.OK,
                                  MessageBoxImage.Error);
            }
            finally
            {
                // The wait cursor is reset whether the download succeeded or failed.
                _view.SetDefaultCursor();
            }
            
        }

        protected override void Print()
        {
            
        }

        

        protected override void ShowPerson()
        {
            if (SelectedItem == null) return;
            // A record that already has an operation and a person goes straight to the base
            // handling.
            if ((SelectedItem.HasOperation.HasValue && SelectedItem.HasOperation.Value && SelectedItem.Person_Id.HasValue))
            {
                base.ShowPerson();
                return;
            }
            // Records whose note says more than one machine was found skip the search and only get
            // a hint.
            if (SelectedItem.Note != USMTCarFoundTextConst.FoundMoreThanOne && SelectedItem.Note != USMTCarFoundTextConst.FoundMoreThanOneShortFound)
            {
                // A record with no inspection date looks for the machines registered by now.
                var foundCars = GetDAO<CarViewForUSMTDAO>().GetCarByWorkNumberOrSvr(SelectedItem.VIN,
                                            SelectedItem.CertificateSeries,
                                            SelectedItem.CertificateNumber,
                                            SelectedItem.InspectionDate ?? DateTime.Now);

                // Exactly one match opens its owner through ShowPersonCallback, and a single match
                // without Person_Id does nothing; several matches open the search result form, and
                // none shows a message.
                if (foundCars.Count == 1)
                {
                    if (foundCars[0].Person_Id.HasValue)
                    {
                        Trace.Assert(foundCars[0].Person_Id.HasValue);
                        ShowPersonCallback.CallbackEventHandler(GetDAO<PersonViewDAO>().GetById(foundCars[0].Person_Id.Value),
                                                                OperationType);
                    }
                }
                else if (foundCars.Count > 1)
                {
                    // Opens the search result form for the selected record's data.
                    USMTCarFoundDataWinForm(true);
                }
                else
                    _view.ShowMessage("Данные о владельце недоступны, так как машина не была найдена", MessageBoxButton.OK,
                                       MessageBoxImage.Information);
            }
            else if (SelectedItem.Note == USMTCarFoundTextConst.FoundMoreThanOne || SelectedItem.Note == USMTCarFoundTextConst.FoundMoreThanOneShortFound)
            {
                _view.ShowMessage("Было найдено более 1 машины. Для дополнительной информации нажмите на ячейку \"Информация о поиске\".", MessageBoxButton.OK,
                                       MessageBoxImage.Information);
            }
        }

        #region Команды для кнопки журнала

        private MyParentCommand GreenColorCommand
        {
            get
            {
                // A new SetColor command with Color.Green is built on every read; its caption
                // labels green as a completed operation.
                return new MyParentCommand(MyParentCommandType.SetColor, null, System.Drawing.Color.Green)
                {
                    Caption = "- Операция проведена"
                    
                };
            }
        }
        #endregion
        /// <summary>
        /// Page type passed along with the person to ShowPersonCallback.
        /// </summary>
        protected override PersonOperationPage OperationType
        {
            get { return PersonOperationPage.Checkup; }
        }

        /// <summary>
        /// Открывает форму результата поиска машины
        /// </summary>
        /// <param name="isShortFound">была ли найдена более чем одна машина(в имени окна)</param>
        public void USMTCarFoundDataWinForm(Boolean isShortFound = false)
        {
            // The form receives its arguments by position: operation type, VIN, certificate
            // series, certificate number, inspection date (now when absent) and the flag.
            _view.USMTCarFoundDataWinForm.Execute(DataFormExecuteType.Edit, null, new object[] {
                PlatformOperationTypeConsts.CheckupOperation, SelectedItem.VIN, SelectedItem.CertificateSeries,
                SelectedItem.CertificateNumber, SelectedItem.InspectionDate ?? DateTime.Now, isShortFound });
        }
    }
}
