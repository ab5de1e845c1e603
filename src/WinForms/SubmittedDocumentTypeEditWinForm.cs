/*
 * Edits the name of a submitted document type. CreateEditViewModel builds the view model from the
 * execute type and the item, and binds the designer's binding source to its Model. It also locks
 * the name editor when the view model is read-only and gives the view model to the buttons
 * control.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// The edit form of a submitted document type: its name, OK and Cancel.
    /// </summary>
    public partial class SubmittedDocumentTypeEditWinForm : AbstractEditWinForm<SubmittedDocumentType>
    {
        public SubmittedDocumentTypeEditWinForm()
        {
            InitializeComponent();
        }

        protected override IAbstractEditViewModel<SubmittedDocumentType> CreateEditViewModel(ExecuteType executeType, SubmittedDocumentType item, object[] properties)
        {
            var viewModel = new SubmittedDocumentTypeEditViewModel(executeType, item, this);
            modelBindingSource.DataSource = viewModel.Model;
            // Whether the name can be edited is decided by the view model each time the form
            // opens, while the SMS card is always read-only.
            teName.Properties.ReadOnly = viewModel.IsReadOnly;
            editFormButtonsControl1.ViewModel = viewModel;
            return viewModel;
        }
    }
}
