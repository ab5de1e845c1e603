/*
 * Backs the form that sends a notification text of a chosen type to inspectors. The constructor
 * loads the selectable inspectorates and the notification types. SaveAndExit sends one
 * notification to each non-deleted inspector of the chosen inspectorate, or of every loaded
 * inspectorate when none is chosen. It ties them together under the group id returned by the first
 * send, then closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;

using System.Windows;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    class NotificationEditViewModel : AbstractEditViewModel<Notification, NotificationDAO, IEditView>
    {
        public NotificationEditViewModel(Platform.Core.Data.Enum.ExecuteType execType, Notification item, IEditView view)
            : base(execType, item, view)
        {
            // When the current user is at the main level, the zero inspectorate is left out of the
            // list. Otherwise every inspectorate is loaded.
            Inspectorates = Current.IsMain ?
                GetDAO<InspectorateDAO>().GetAllWithoutZeroInspectorate().ToList() :
                GetDAO<InspectorateDAO>().GetAll().ToList();
            EventType = GetDAO<NotificationTypeDAO>().GetAll().ToList();

        }

        public List<NotificationType> EventType { get; set; }
        public List<Inspectorate> Inspectorates { get; set; }

        public string Text { get; set; }

       protected override void SaveAndExit()
        {
            // Both a notification type and a non-empty text are needed before anything is sent.
            if (Model.NotificationType_Id != null && !string.IsNullOrEmpty(Model.Text))
            {
                List<Inspectorate> inspectorates = new List<Inspectorate>();

                // If no inspectorate is chosen, the message goes to every inspectorate loaded in
                // the constructor.
                if (Model.Inspectorate == null)
                {
                    inspectorates = Inspectorates;
                }
                else
                {
                    inspectorates.Add(Model.Inspectorate);
                }
                // Starts without a value. The first send supplies the group id that all later
                // sends reuse.
                long? groupId = new long?();
                foreach (var inspectorate in inspectorates)
                {
                    foreach (var inspector in GetDAO<InspectorDAO>().GetByInspectorateId(inspectorate.Id))
                    {
                        // Inspectors flagged as deleted users are skipped.
                        if (!inspector.IsUserDeleted)
                        {
                            if (!groupId.HasValue)
                            {
                                // Only the first send stores its return value, passing a null
                                // group. Example: two inspectorates with 3 and 2 active inspectors
                                // give 5 calls. The first gets a null group, and the other four
                                // get the id it returned.
                                groupId = MdiManager.AddNotification(
                                                                inspectorate.Id,
                                                                this.Model.Text,
                                                                this.Model.NotificationType_Id.Value,
                                                                Platform.Core.Data.Consts.NotificationTypeForGroupingConst.ForInspection,
                                                                DateTime.Now,
                                                                inspector.Id,
                                                                Current.Inspector_Id,
                                                                groupId);
                            }
                            else
                            {
                                MdiManager.AddNotification(
                                                                inspectorate.Id,
                                                                this.Model.Text,
                                                                this.Model.NotificationType_Id.Value,
                                                                Platform.Core.Data.Consts.NotificationTypeForGroupingConst.ForInspection,
                                                                DateTime.Now,
                                                                inspector.Id,
                                                                Current.Inspector_Id,
                                                                groupId);
                            }
                        }
                    }
                }
                // Shown once, after all sends, followed by the finished event with no model.
                MdiManager.ShowMessage("Сообщение успешно отправлено.", Text, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                RaiseExecutionFinishedEvent(null);
            }
            else
            {
                // The two checks are separate, so a missing type and missing text each produce
                // their own error message and the form stays open.
                if (Model.NotificationType_Id == null) MdiManager.ShowMessage("Выберите тип уведомления.", Text, MessageBoxButton.OK, MessageBoxImage.Error);
                if (string.IsNullOrEmpty(Model.Text)) MdiManager.ShowMessage("Введите сообщение.", Text, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

    }
}
