using System;
using System.Drawing;
using System.Windows.Input;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// A toolbar command: an action with a caption, two glyph sizes and an enabled flag.
    /// </summary>
    public class MyCommand : ICommand
    {
        private readonly Action _execute;
        private bool _isEnabled;

        public MyCommand(Action execute, bool canExecute)
        {
            _execute = execute;
            _isEnabled = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public string Caption { get; set; }

        /// <summary>Glyph of a large toolbar button.</summary>
        public Image LargeGlyph { get; set; }

        /// <summary>Glyph of a small button or menu item.</summary>
        public Image SmallGlyph { get; set; }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    CanExecuteChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public bool CanExecute(object parameter)
        {
            return _isEnabled;
        }

        /// <summary>Runs the action if the command is enabled and has one.</summary>
        public void Execute(object parameter)
        {
            if (_isEnabled && _execute != null)
            {
                _execute();
            }
        }
    }
}
