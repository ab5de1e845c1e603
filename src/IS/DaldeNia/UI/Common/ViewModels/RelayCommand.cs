/*
 * Wraps an action as an ICommand that is always enabled, so Execute runs it unconditionally and
 * ignores the command parameter.
 */
using System;
using System.Windows.Input;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// A command that always runs its action.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action _execute;

        public RelayCommand(Action execute)
        {
            _execute = execute;
        }

        /// <summary>
        /// Subscriptions are discarded because CanExecute is always true, so no change ever needs
        /// announcing.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute();
        }
    }
}
