using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// A list of rows of type T placed inside another form (a tab of a card, say); the hosting form
    /// hands it the view model. Messages are shown over the form it is on.
    /// </summary>
    public class AbstractDataWinControl<T> : UserControl, IDataView<T>, ISaveForm
    {
        /// <summary>The caption of the list (for the tab or panel that holds it).</summary>
        protected new virtual string Text
        {
            get { return base.Text; }
        }

        /// <summary>The edit form of the records; none by default.</summary>
        public virtual IExecutableForm<T> EditForm
        {
            get { return null; }
        }

        public MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image)
        {
            return ShowMessage(message, Text, button, image);
        }

        public MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            return (MessageBoxResult)System.Windows.Forms.MessageBox.Show(FindForm() ?? MdiManager.MainForm, message, caption ?? string.Empty,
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

        /// <summary>Keeps the list's settings; this build keeps none.</summary>
        public virtual void SaveForm()
        {
        }
    }
}
