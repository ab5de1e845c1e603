/*
 * Edits an attraction-related operation record through two binding sources: one bound to the view
 * model for the work number and name, and one bound to the operation model for the date, note and
 * attraction text. CreateEditViewModel builds the view model and wires it into both sources and
 * the buttons control. The Find button and the certificate print item then pass their work to that
 * view model.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Payment.WinForms;

namespace IS.DaldeNia.UI.Operation.WinForms {
    public partial class AttractionIssueCertificateOfActionsEditForm : FakeAttractionIssueReferenceOperationEditWinForm, IEditOperationView {
        public AttractionIssueCertificateOfActionsEditForm() {
            InitializeComponent();

            meAttraction.DataBindings["EditValue"].Format += (s, cevent) => {
                var str = cevent.Value as string;
            };
            // The name editor stays bound to the view model, but its layout row is never shown.
            liAttractionName.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        /// <summary>
        /// Sets the view model source before handing it to the buttons control. The date, note and
        /// attraction editors write straight into _viewModel.Model through modelBindingSource.
        /// </summary>
        protected override IAbstractEditViewModel<AttractionIssueReferenceOperation> CreateEditViewModel(ExecuteType executeType, AttractionIssueReferenceOperation item, object[] properties) {
            _viewModel = new AttractionIssueCertificateOfActionsEditViewModel(executeType, item, properties, this);
            viewModelBindingSource.DataSource = _viewModel;
            layoutControl1.OptionsView.IsReadOnly = _viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            this.editFormButtonsControl1.ViewModel = _viewModel;
            this.editFormButtonsControl1.ViewModelBindingSource = this.viewModelBindingSource;
            modelBindingSource.DataSource = _viewModel.Model;

            // When updating an existing record, the lookup by work number can't be started from
            // this form.
            if (executeType == ExecuteType.Update) {
                findButton.Enabled = false;
            }
            return _viewModel;
        }

        #region IEditOperationView Members

        /// <summary>
        /// Each of these getters returns a new form instance on every access.
        /// </summary>
        IExecutableForm<PersonPaymentView> IEditOperationView.AddPaymentDocumentForm {
            get { return new PaymentDocumentEditWinForm(); }
        }

        IExecutableDataForm<PersonPaymentView> IEditOperationView.PaymentDocumentDataSelectForm {
            get { return new PaymentDocumentDataSelectWinForm(); }
        }

        IExecutableDataForm<PaidAction> IEditOperationView.ShowPaidActionsForm {
            get { return new PaidActionOperationDataForm(); }
        }

        IExecutableDataForm<GISGMPChargeView> IEditOperationView.SelectedChargeDataForm {
            get { return new IS.DaldeNia.UI.Common.WinForms.SelectedChargeDataWinForm(); }
        }

        #endregion

        /// <summary>
        /// This handler and the print handler expect _viewModel to have been set by
        /// CreateEditViewModel.
        /// </summary>
        private void btnStartFind_Click(object sender, EventArgs e) {
            (_viewModel as AttractionIssueCertificateOfActionsEditViewModel).FindAttraction();
        }


        private void biPrintCertificate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            (_viewModel as AttractionIssueCertificateOfActionsEditViewModel).PrintCertificate();
        }
    }
}
