using System;
using System.Windows.Input;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// An edit view model as the form's OK/Cancel buttons see it.
    /// </summary>
    public interface IAbstractEditViewModel : IDisposable
    {
        /// <summary>True when the record is only shown.</summary>
        bool IsReadOnly { get; }

        /// <summary>Saves the record and, on success, closes the form (OK).</summary>
        ICommand SaveAndExitCommand { get; }

        /// <summary>Closes the form without saving (Cancel).</summary>
        ICommand CancelCommand { get; }
    }
}
