/*
 * Drives a notification register grid. It builds a toolbar whose commands add notifications, tick
 * or untick rows, show, refresh and display a colour legend, and it keeps DataCollection in step
 * with the client's notification lists. Marking as read goes through GetSelection, falls back to
 * the current row, writes through Client or a DAO, then reloads the collection and passes
 * BarNotification to MdiManager.NotificationIcon. Date search reads the startDate and endDate
 * fields, so callers set StartDate and EndDate before calling FindNotificationByDate.
 * Double-clicking a row shows it, sets IsRead in its own unit of work and reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraBars;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Common.Wpf.Controls;
using IS.DaldeNia.UI.EPGU.Common;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.UI.Operation.WinForms;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    /// <summary>
    /// Модель представления РЕГИСТРАТОРА УВЕДОМЛЕНИЙ
    /// </summary>
    public class RegisterNotificationViewModel : AbstractDataViewModel<NotificationView, Notification, RegisterNotificationViewDAO, IRegisterNotificationDataView>
    {
        public RegisterNotificationViewModel(IRegisterNotificationDataView view)
            : base(view)
        { }

        /// <summary>
        /// Rebuilds Bars from scratch on each call. CheckGroup and ColorGroupCommand are fields
        /// that outlive a single call, so their Commands lists are cleared before they are
        /// refilled; without that, each rebuild would stack duplicate entries in both groups.
        /// </summary>
        protected override void CreateToolBar()
        {
            Bars.Clear();

            Bars.Clear();

            var toolBar = new BarModel();

            toolBar.Commands.Add(AddNotificationCommand); // Добавить

            CheckGroup.Commands.Clear();
            CheckGroup.Commands.Add(CheckAllCommand); // Отметить все
            CheckGroup.Commands.Add(UncheckAllCommand); // Снять отметку со всех
            toolBar.Commands.Add(CheckGroup);

            toolBar.Commands.Add(ShowCommand); // Показать
            toolBar.Commands.Add(RefreshCommand); // Обновить 

            ColorGroupCommand.Commands.Clear();
            ColorGroupCommand.Commands.Add(GreenColorCommand);
            ColorGroupCommand.Commands.Add(RedColorCommand);
            ColorGroupCommand.Commands.Add(BlueColorCommand);
            toolBar.Commands.Add(ColorGroupCommand);

            Bars.Add(toolBar);
        }

        /// <summary>
        /// Команда добавления уведомления
        /// </summary>
        private MyCommand AddNotificationCommand
        {
            // Each get builds a fresh command. The second argument is
            // UserHasRights<Notification>("IN"), evaluated when the getter runs, where the other
            // commands pass true.
            get
            {
                return new MyCommand(AddNotification, UserHasRights<Notification>("IN"))
                {
                    Caption = "Добавить уведомление",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/add2_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/add2_16.png")
                };
            }
        }

        /// <summary>
        /// Команда Отметить как прочитанное
        /// </summary>
        private MyCommand ReadMessageCommand
        {
            get
            {
                return new MyCommand(ReadSelectionNotification, true)
                {
                    Caption = "Отметить как прочитанное",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/mail_read_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/mail_read_16.png")
                };
            }
        }

        /// <summary>
        /// One group instance per view model. It holds CheckAllCommand and UncheckAllCommand and is
        /// refilled by CreateToolBar.
        /// </summary>
        MyGroupCommand CheckGroup = new MyGroupCommand
        {
            Caption = string.Empty,
            LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/check2_32.png"),
            SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/check2_16.png")
        };
        private MyCommand CheckAllCommand
        {
            get
            {
                return new MyCommand(CheckAllRecords, true)
                {
                    Caption = "Отметить все непрочитанные уведомления"
                };
            }
        }

        private MyCommand UncheckAllCommand
        {
            get
            {
                return new MyCommand(UncheckAllRecords, true)
                {
                    Caption = "Снять отметку со всех записей"
                };
            }
        }

        /// <summary>
        /// Legend group. Its three MyParentCommand children pass a null second argument and carry
        /// only a colour and a caption, pairing each colour with read, unread or sent
        /// notifications.
        /// </summary>
        MyGroupCommand ColorGroupCommand = new MyGroupCommand()
        {

            Caption = string.Empty,
            LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"),
            SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png")
        };

        private MyParentCommand RedColorCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Parent, null, System.Drawing.Color.IndianRed)
                {
                    Caption = "- Непрочитанное уведомление"
                };
            }
        }

        private MyParentCommand GreenColorCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Parent, null, System.Drawing.Color.LightGreen)
                {
                    Caption = "- Прочитанное уведомление"
                };
            }
        }

        private MyParentCommand BlueColorCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Parent, null, System.Drawing.Color.LightBlue)
                {
                    Caption = "- Отправленное уведомление"
                };
            }
        }

        private void CheckAllRecords()
        {
            // Ticks only rows that are unread and not sent. IsSent != true treats null as not
            // sent, so a row with IsRead false and IsSent null is ticked, while a row with IsSent
            // true is skipped. If the source is not a List<NotificationView>, the as-cast yields
            // null and the foreach throws.
            foreach (var item in (DataCollection.SourceCollection as List<NotificationView>).Where(x => x.IsRead == false && x.IsSent != true))
            {
                item.IsSelection = true;
            }
            (_view as RegisterNotificationWinForm).UpdateGrid();
        }

        private void UncheckAllRecords()
        {
            // Unlike CheckAllRecords, this clears the flag on every row, whatever its read or sent
            // state.
            foreach (var item in DataCollection.SourceCollection as List<NotificationView>)
            {
                item.IsSelection = false;
            }
            (_view as RegisterNotificationWinForm).UpdateGrid();
        }

        /// <summary>
        /// Добавить уведомление
        /// </summary>
        private void AddNotification()
        {
            // The edit form receives RefreshCollectionById as its callback. RefreshCollection then
            // reloads the whole grid once Execute returns.
            _view.AddNotificationEditForm.Execute(ExecuteType.Add, null, RefreshCollectionById);
            RefreshCollection();
        }

        protected override void RefreshCollection(NotificationView item)
        {
            // The item argument is not used. Every refresh reloads the full register from
            // Client.GetAllRegisterNotification, which replaces any date-filtered contents set by
            // FindNotificationByDate.
            CollectionHelper.Refresh(DataCollection, Client.GetAllRegisterNotification());
        }

        /// <summary>
        /// Проверка на наличие непрочитанных уведомлений
        /// </summary>
        public int CheckingUnreadNotification()
        {
            // Only the size of the unread list fetched from the client is returned, so 0 means
            // there are no unread notifications.
            return Client.GetUnreadRegisterNotification().Count;
        }

        public BarButtonItem BarNotification { get; set; }

        /// <summary>
        /// Backing fields that FindNotificationByDate reads directly.
        /// </summary>
        DateTime startDate;
        public DateTime StartDate { get { return startDate; } set { startDate = value; } }

        DateTime endDate;
        public DateTime EndDate { get { return endDate; } set { endDate = value; } }

        /// <summary>
        /// Получить список выделенных записей
        /// </summary>
        public List<NotificationView> GetSelection()
        {
            List<NotificationView> notifications = new List<NotificationView>();
            // Rows are walked by index, so selected rows are collected in the order
            // DataCollection.GetItemAt exposes them.
            for (int i = 0; i < DataCollection.Count; i++)
            {
                NotificationView notification = (NotificationView)DataCollection.GetItemAt(i);
                if (notification.IsSelection)
                {
                    notifications.Add(notification);
                }
            }
            return notifications;
        }

        /// <summary>
        /// Отметить выделенные уведомления как ПРОЧИТАННЫЕ
        /// </summary>
        public void ReadSelectionNotification()
        {
            try
            {
                // When nothing is ticked, the current row is used instead. If there is no current
                // row, null is added and the property access in the loop throws; the empty catch
                // absorbs this, and the grid and icon are left unchanged.
                List<NotificationView> notifications = GetSelection();
                if (notifications.Count == 0)
                    notifications.Add((NotificationView)DataCollection.CurrentItem);

                foreach (NotificationView notification in notifications)
                {
                    // Sent notifications are skipped, so only the rest change read state. An
                    // IsSent of null counts as not sent.
                    if (notification.IsSent != true)
                        Client.EditIsReadNotification(notification);
                }
                // The grid is reloaded before the icon update, so both reflect the new read flags.
                RefreshCollection();
                MdiManager.NotificationIcon(BarNotification);
            }
            catch
            {
                return;
            }
        }
        // Отметить все уведомления как ПРОЧИТАННЫЕ
        public void ReadAllNotifications()
        {
            // Marks notifications read with one DAO call keyed by Current.Inspector_Id rather than
            // by the selection.
            GetDAO<RegisterNotificationViewDAO>().EditIsReadAllNotifications(Current.Inspector_Id);
            RefreshCollection();
            MdiManager.NotificationIcon(BarNotification);
        }

        // Поиск по дате
        public void FindNotificationByDate()
        {
            // Replaces the grid contents with the client's result for the stored range. The next
            // RefreshCollection call restores the full list.
            CollectionHelper.Refresh(DataCollection, Client.GetRegisterNotification(startDate, endDate));

        }
        public override void DataGridDoubleClick()
        {
            // Needs a selected row. ShowWithCheck runs first, and the read flag is written
            // afterwards.
            if (SelectedItem != null)
            {
                try
                {
                    ShowWithCheck();
                    // A separate UnitOfWork loads the Notification entity by the view row's Id,
                    // sets IsRead and saves with SaveChangesWithoutCheck. RefreshCollection(null)
                    // then reloads all rows, since its argument is not used. A
                    // NotImplementedException thrown by any of these steps is swallowed and the
                    // remaining steps are skipped.
                    using (UnitOfWork unitOfWork = new UnitOfWork(false))
                    {
                        NotificationDAO notificationDAO = new NotificationDAO(unitOfWork);
                        notificationDAO.GetById(SelectedItem.Id).IsRead = true;
                        unitOfWork.SaveChangesWithoutCheck();
                    }
                    RefreshCollection(null);
                }
                catch (NotImplementedException)
                {
                }
            }
        }
    }
}
