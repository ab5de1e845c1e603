using System;
using System.Drawing;
using System.Windows.Forms;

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
    }
}
