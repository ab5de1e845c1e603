using System.Windows;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// What a view model asks of any view: messages and the wait cursor.
    /// </summary>
    public interface IView
    {
        MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image);

        MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image);

        void SetWaitCursor();

        void SetDefaultCursor();
    }
}
