/*
 * Edits a medical certificate operation. CreateEditViewModel builds the view model from the item,
 * then wires both binding sources, the button bar and the read-only state to it. The
 * payment-related interface properties each hand back a newly created form. The print button and
 * the no-payment checkbox forward to the view model.
 */
using System;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Payment.WinForms;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Operation.Operations.MedicalCertificateOperations;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    public partial class MedicalCertificateOperationEditWinForm : FakeMedicalCertificateOperationEditWinForm, IEditOperationView
    {
        /// <summary>
        /// Assigned only in CreateEditViewModel; both event handlers dereference it, so they rely
        /// on that call having run first.
        /// </summary>
        private MedicalCertificateOperationEditViewModel _viewModel;

        public MedicalCertificateOperationEditWinForm()
        {
            InitializeComponent();
            MdiManager.SetMandatory(deOperationDate);            
        }

        protected override IAbstractEditViewModel<MedicalCertificateOperation> CreateEditViewModel(ExecuteType executeType, MedicalCertificateOperation item, object[] properties)
        {
            _viewModel = new MedicalCertificateOperationEditViewModel(executeType, item, properties, this);            
            // The designer's bindings (Number, Issued, IssuedDate, Note, OperationDate,
            // IsNotPayment) read and write this Model object directly.
            modelBindingSource.DataSource = _viewModel.Model;
            viewModelBindingSource.DataSource = _viewModel;
            editFormButtonsControl.ViewModel = _viewModel;
            editFormButtonsControl.ViewModelBindingSource = viewModelBindingSource;
            // A read-only view model locks every editor hosted by the layout control, and the
            // operation date editor also gets its own ReadOnly flag.
            layoutControl.OptionsView.IsReadOnly = _viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            editFormButtonsControl.ViewModel = _viewModel;
            deOperationDate.ReadOnly = _viewModel.IsReadOnly;
            return _viewModel;
        }

        IExecutableForm<PersonPaymentView> IEditOperationView.AddPaymentDocumentForm
        {
            // Every read of this property creates a new form instance.
            get { return new PaymentDocumentEditWinForm(); }
        }

        IExecutableDataForm<PersonPaymentView> IEditOperationView.PaymentDocumentDataSelectForm
        {
            get { return new PaymentDocumentDataSelectWinForm(); }
        }

        IExecutableDataForm<Platform.Core.Data.PaidAction> IEditOperationView.ShowPaidActionsForm
        {
            get { return new PaidActionOperationDataForm(); }
        }

        IExecutableDataForm<GISGMPChargeView> IEditOperationView.SelectedChargeDataForm
        {
            get { return new SelectedChargeDataWinForm(); }
        }

        private void sbPrint_Click(object sender, EventArgs e)
        {
            _viewModel.PrintDeclaration();
        }

        private void ceNotPayment_EditValueChanged(object sender, EventArgs e)
        {
            // Sets the view model property as well as the data binding to Model.IsNotPayment.
            _viewModel.IsNotPayment = ceNotPayment.Checked;
        }
    }
}
