using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// The OK and Cancel buttons of an edit form. OK ends the pending edit of the view model's binding
    /// source (the editors' values are taken as the focus leaves them for the button), then runs the view
    /// model's SaveAndExitCommand; Cancel runs its CancelCommand. OK is off when the record is only shown.
    /// </summary>
    public class EditFormButtonsControl : UserControl
    {
        public SimpleButton btnOk;
        public SimpleButton btnCancel;

        private IAbstractEditViewModel _viewModel;

        public EditFormButtonsControl()
        {
            Size = new System.Drawing.Size(300, 36);
            btnCancel = new SimpleButton { Text = "Отмена", Size = new System.Drawing.Size(85, 23), Location = new System.Drawing.Point(207, 7) };
            btnOk = new SimpleButton { Text = "ОК", Size = new System.Drawing.Size(85, 23), Location = new System.Drawing.Point(114, 7) };
            btnOk.Anchor = btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            btnOk.Click += (sender, e) =>
            {
                if (_viewModel != null)
                {
                    if (ViewModelBindingSource != null)
                    {
                        ViewModelBindingSource.EndEdit();
                    }
                    _viewModel.SaveAndExitCommand.Execute(null);
                }
            };
            btnCancel.Click += (sender, e) =>
            {
                if (_viewModel != null)
                {
                    _viewModel.CancelCommand.Execute(null);
                }
            };
        }

        /// <summary>The form's binding source of the view model (its editors may bind "Model.X" through it).</summary>
        public BindingSource ViewModelBindingSource { get; set; }

        public IAbstractEditViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                btnOk.Enabled = value == null || !value.IsReadOnly;
            }
        }
    }
}
