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
    }
}
