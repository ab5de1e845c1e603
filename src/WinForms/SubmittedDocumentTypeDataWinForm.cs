using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// The list of submitted document types, with the toolbar of its view model.
    /// </summary>
    public partial class SubmittedDocumentTypeDataWinForm : AbstractDataWinForm<SubmittedDocumentType>
    {
        public SubmittedDocumentTypeDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each access gives a new edit form.
        /// </summary>
        public override IExecutableForm<SubmittedDocumentType> EditForm
        {
            get { return new SubmittedDocumentTypeEditWinForm(); }
        }

        protected override IAbstractDataViewModel<SubmittedDocumentType> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var viewModel = new SubmittedDocumentTypeDataViewModel(executeType, this);
            gcData.ViewModel = viewModel;
            bmData.ViewModel = viewModel;
            return viewModel;
        }
    }
}
