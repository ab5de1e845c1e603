using System;
using System.Windows;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>
    /// An edit form of a record of type T. <see cref="Execute(ExecuteType, T, AfterExecuteAction{T}, object[])"/>
    /// makes the view model (<see cref="CreateEditViewModel"/>) and shows the form modally; the caller's
    /// after-action gets the saved record. A view model that cannot be made (the record is gone, say) is
    /// reported to the user and the form is not shown.
    /// </summary>
    public class AbstractEditWinForm<T> : AbstractWinForm, IEditView, IExecutableForm<T>
    {
        protected IAbstractEditViewModel<T> _viewModel;

        /// <summary>The caller's after-action given to <see cref="Execute(ExecuteType, T, AfterExecuteAction{T}, object[])"/>, if any.</summary>
        protected AfterExecuteAction<T> _after;

        public void Execute(ExecuteType executeType, T item = default(T), AfterExecuteAction<T> after = null, params object[] properties)
        {
            try
            {
                _viewModel = CreateEditViewModel(executeType, item, properties ?? new object[0]);
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
                {
                    message += Environment.NewLine + inner.Message;
                }
                ShowMessage("Невозможно открыть запись: " + message, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            _after = after;
            if (after != null)
            {
                _viewModel.ExecutionFinished += after;
            }
            try
            {
                ShowDialog();
            }
            finally
            {
                _viewModel.Dispose();
            }
        }

        /// <summary>Opens the form on a new record.</summary>
        public virtual void Execute()
        {
            Execute(ExecuteType.Create);
        }

        /// <summary>Shows or hides the loading panel; these forms load at once and have none.</summary>
        public virtual void VisibleLoadForm(bool visible)
        {
        }

        /// <summary>Adds a line to the loading panel's text; these forms have none.</summary>
        public virtual void SetLoadTexttWithNewLine(string text)
        {
        }

        /// <summary>Makes the view model and binds the form's editors to it.</summary>
        protected virtual IAbstractEditViewModel<T> CreateEditViewModel(ExecuteType executeType, T item, object[] properties)
        {
            throw new NotSupportedException(GetType().Name + " не создаёт модель представления.");
        }
    }
}
