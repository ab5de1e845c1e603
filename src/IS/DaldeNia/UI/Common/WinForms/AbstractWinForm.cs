using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>
    /// Base of the program's forms: a view that shows its view model's messages over itself and
    /// the wait cursor.
    /// </summary>
    public class AbstractWinForm : Form, IView
    {
        /// <summary>The components of the form (designer container).</summary>
        protected IContainer components;

        public MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image)
        {
            return ShowMessage(message, Text, button, image);
        }

        public MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            IWin32Window owner = IsHandleCreated && Visible ? this : (IWin32Window)MdiManager.MainForm;
            return (MessageBoxResult)System.Windows.Forms.MessageBox.Show(owner, message, caption ?? string.Empty,
                (MessageBoxButtons)button, (MessageBoxIcon)image);
        }

        public void SetWaitCursor()
        {
            Cursor = Cursors.WaitCursor;
        }

        public void SetDefaultCursor()
        {
            Cursor = Cursors.Default;
        }
    }
}
