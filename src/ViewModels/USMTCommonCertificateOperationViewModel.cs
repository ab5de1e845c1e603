/*
 * Drives the journal of vehicle confirmation operations: it loads records in a date range into
 * DataCollection, offers Show and Refresh on the toolbar, and can bind stored information messages
 * to their objects. The constructor sets the period from 1 January to the end of today and then
 * loads the list. DownloadBase works group by group: it takes the object id from a message of the
 * group or parses it from the response XML, then writes it onto the group's messages that still
 * lack one.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    /// <summary>
    /// Модель представления для формы журнала учета операций подтверждения ТС ЕТТС КАЕ
    /// </summary>
    public class USMTCommonCertificateOperationViewModel : AbstractDataViewModel<USMTCommonCertificateOperationView, USMTCommonCertificateOperation, USMTCommonCertificateOperationViewDAO, IUSMTOperationDataView<USMTCommonCertificateOperation>>
    {
        public USMTCommonCertificateOperationViewModel(IUSMTOperationDataView<USMTCommonCertificateOperation> view)
            : base(view)
        {
            // From 00:00 on 1 January of this year to 23:59:59.059 today.
            StartDate = new DateTime(DateTime.Now.Year, 1, 1, 0, 0, 0, 0);
            EndDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59, 59);
            RefreshCollection();
        }

        protected override void RefreshCollection(USMTCommonCertificateOperationView item)
        {
            // Filtered by period only; there is no inspectorate filter here.
            CollectionHelper.Refresh(DataCollection, Client.GetByDate(StartDate, EndDate));
            // Called without a null check, so a view must be attached whenever the list is
            // refreshed.
            _view.UpdateGrid();
        }

        protected override void CreateToolBar()
        {
            //Панель кнопок
            Bars.Clear();
            Bars.Clear();
            var bar1 = new BarModel();
            //Добавляем кнопки на панель

            bar1.Commands.Add(ShowCommand);
            // Only Show and Refresh go on the bar.
            bar1.Commands.Add(RefreshCommand);

            Bars.Add(bar1);
        }

        /// <summary>
        /// Nullable period bounds read by RefreshCollection; set them before refreshing.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }

        protected override void Show()
        {
            // Opens, read-only, the information message looked up by the selected record's Id.
            _view.InformationMessageEditForm.Execute(ExecuteType.View,
            new USMTInformationMessageDAO(this._context).GetByObjectId(SelectedItem.Id, 10), null, null);
        }

        public void DownloadBase()
        {
            var resultMessage = string.Empty;
            string _responseTextInformationMessage = null;
            Int64? _objectId = null;
            // Stops unless the user confirms with Yes.
            if (_view.ShowMessage("Загрузка необработанных информационных сообщений может занять длительное время. Хотите продолжить?", "Внимание!", MessageBoxButton.YesNo,
                              MessageBoxImage.Question) != MessageBoxResult.Yes) return;
            _view.SetWaitCursor();
            try
            {
                var usmtInformationMessageDAO = new USMTInformationMessageDAO(this._context);

                // The group ids come from GetGuidGroupInformationMessageI03.
                var ids = usmtInformationMessageDAO.GetGuidGroupInformationMessageI03();
                foreach (var id in ids)
                {
             
                       try
                    {
                        // A returned message supplies the object id directly; null means the id
                        // must be parsed from a message's ResultXml and saved onto it.
                        USMTInformationMessage infoMessage = usmtInformationMessageDAO.CheckIsNullObjectIdForGroup(id);
                        List<USMTInformationMessage> messagesWithoutObject = null;
                        
                        if (infoMessage == null)
                        {
                            infoMessage = usmtInformationMessageDAO.GetByMessageId(id);

                            USMTQueryInfo queryInfo = new USMTQueryInfo();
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

                        //пишем в бд пропавшие сообщения 
                        messagesWithoutObject = usmtInformationMessageDAO.GetByMessageIdAndObjectIdNull(id);

                        // With an id, every message of the group still missing an object gets it,
                        // each saved at once.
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
                        // Errors are collected per group and the loop continues.
                        resultMessage += ex.GetFullMessage();
                    }
                }
                // Shown once after the loop, cut to 3400 characters.
                if (!string.IsNullOrEmpty(resultMessage))
                    _view.ShowMessage(resultMessage.Length > 3400 ? resultMessage.Substring(0, 3400) : resultMessage,
                                                                                MessageBoxButton.OK, MessageBoxImage.Error);
                RefreshCollection();
            }
            catch (Exception ex)
            {
                // Reloaded even on failure, so changes saved before the error appear.
                RefreshCollection();
                _view.ShowMessage(ex.Message, MessageBoxButton.OK,
                                  MessageBoxImage.Error);
            }
            finally
            {
                // The cursor is restored on every outcome.
                _view.SetDefaultCursor();
            }
        }
    }
}
