using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Common
{
    /// <summary>
    /// The main MDI window of the program and the services the screens call on it.
    /// </summary>
    public static class MdiManager
    {
        private static Form _mainForm;
        private static MenuStrip _menu;
        private static StatusStrip _statusStrip;
        private static ToolStripProgressBar _progressBar;
        private static ToolStripMenuItem _notificationIcon;

        /// <summary>
        /// The main MDI window; null until <see cref="CreateMainForm"/>.
        /// </summary>
        public static Form MainForm
        {
            get { return _mainForm; }
        }

        /// <summary>
        /// Creates the main MDI window with an empty menu.
        /// </summary>
        public static Form CreateMainForm(string text)
        {
            _mainForm = new Form { Text = text, IsMdiContainer = true, Size = new Size(1280, 800) };
            _menu = new MenuStrip();
            _mainForm.MainMenuStrip = _menu;
            _mainForm.Controls.Add(_menu);
            _progressBar = new ToolStripProgressBar { Visible = false };
            _statusStrip = new StatusStrip();
            _statusStrip.Items.Add(_progressBar);
            _mainForm.Controls.Add(_statusStrip);
            return _mainForm;
        }

        /// <summary>
        /// Adds a menu entry under the group of that name (created when missing).
        /// </summary>
        public static void AddMenuItem(string group, string caption, Action open)
        {
            ToolStripMenuItem groupItem = null;
            foreach (ToolStripMenuItem item in _menu.Items)
            {
                if (item.Text == group)
                {
                    groupItem = item;
                }
            }
            if (groupItem == null)
            {
                groupItem = new ToolStripMenuItem(group);
                _menu.Items.Add(groupItem);
            }
            groupItem.DropDownItems.Add(caption, null, (s, e) => open());
        }

        /// <summary>
        /// Shows a form as a child of the main window.
        /// </summary>
        public static void ShowChild(Form form)
        {
            form.MdiParent = _mainForm;
            form.WindowState = FormWindowState.Maximized;
            form.Show();
        }

        /// <summary>
        /// Shows a message box over the main window.
        /// </summary>
        public static System.Windows.MessageBoxResult ShowMessage(string text)
        {
            return ShowMessage(text, null, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
        }

        /// <summary>
        /// Shows a message box over the main window and gives the answer.
        /// </summary>
        public static System.Windows.MessageBoxResult ShowMessage(string text, string caption, System.Windows.MessageBoxButton button,
            System.Windows.MessageBoxImage image)
        {
            return (System.Windows.MessageBoxResult)MessageBox.Show(_mainForm, text, caption ?? string.Empty,
                (MessageBoxButtons)button, (MessageBoxIcon)image);
        }

        /// <summary>
        /// Shows the progress bar of the main window at zero.
        /// </summary>
        public static void ShowProgress()
        {
            if (_progressBar != null)
            {
                _progressBar.Value = 0;
                _progressBar.Visible = true;
                _statusStrip.Refresh();
            }
        }

        /// <summary>
        /// Moves the progress bar to the percentage (0 to 100).
        /// </summary>
        public static void SetProgress(int percent)
        {
            if (_progressBar != null)
            {
                _progressBar.Value = Math.Max(0, Math.Min(100, percent));
                _statusStrip.Refresh();
            }
        }

        public static void HideProgress()
        {
            if (_progressBar != null)
            {
                _progressBar.Visible = false;
            }
        }

        /// <summary>
        /// Marks an editor as one the user must fill.
        /// </summary>
        public static void SetMandatory(Control control)
        {
            control.BackColor = Color.LightYellow;
        }

        /// <summary>
        /// Writes a notification to the inspector <paramref name="toInspectorId"/> of the inspectorate. Without a
        /// <paramref name="groupId"/> it first writes the sender's copy, whose Id becomes the group of the
        /// notifications sent together. Returns the group.
        /// </summary>
        public static long? AddNotification(long inspectorateId, string text, long notificationTypeId, int typeForGrouping,
            DateTime date, long toInspectorId, long fromInspectorId, long? groupId)
        {
            using (var unitOfWork = new UnitOfWork(false))
            {
                var dao = new NotificationDAO(unitOfWork);
                if (!groupId.HasValue)
                {
                    Notification sent = NewNotification(dao, text, notificationTypeId, typeForGrouping, date, fromInspectorId);
                    unitOfWork.SaveChangesWithoutCheck();
                    groupId = sent.Id;
                }
                Notification notification = NewNotification(dao, text, notificationTypeId, typeForGrouping, date, fromInspectorId);
                notification.Inspectorate_Id = inspectorateId;
                notification.Inspector_Id = toInspectorId;
                notification.Group_Id = groupId;
                unitOfWork.SaveChangesWithoutCheck();
            }
            return groupId;
        }

        /// <summary>
        /// Shows the number of unread notifications of the signed-in inspector on the main window's notification
        /// icon (at the right of the menu) and, when given, on the bar item.
        /// </summary>
        public static void NotificationIcon(BarButtonItem item)
        {
            int count;
            using (var unitOfWork = new UnitOfWork(false))
            {
                count = new RegisterNotificationViewDAO(unitOfWork).GetUnreadRegisterNotification().Count;
            }
            string caption = count > 0 ? "Непрочитанных уведомлений: " + count : "Непрочитанных уведомлений нет";
            if (item != null)
            {
                item.Caption = caption;
            }
            if (_notificationIcon == null && _menu != null)
            {
                _notificationIcon = new ToolStripMenuItem { Alignment = ToolStripItemAlignment.Right };
                _menu.Items.Add(_notificationIcon);
            }
            if (_notificationIcon != null)
            {
                _notificationIcon.Text = caption;
                _notificationIcon.ForeColor = count > 0 ? Color.Firebrick : SystemColors.ControlText;
            }
        }

        private static Notification NewNotification(NotificationDAO dao, string text, long notificationTypeId, int typeForGrouping,
            DateTime date, long fromInspectorId)
        {
            Notification notification = dao.Create();
            notification.Text = text;
            notification.NotificationType_Id = notificationTypeId;
            notification.NotificationTypeForGrouping = typeForGrouping;
            notification.NotificationDate = date;
            notification.FromInspector_Id = fromInspectorId;
            return notification;
        }
    }
}
