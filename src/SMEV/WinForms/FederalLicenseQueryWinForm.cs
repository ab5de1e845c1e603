/*
 * Shows an INN and an OGRN prefilled by the caller for review or editing, and on OK hands control
 * back through two caller-supplied delegates.
 */
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Operation.SMEV.WinForms
{
    public partial class FederalLicenseQueryWinForm : AbstractWinForm
    {
        public delegate void GetINN();

        public delegate void GetOGRN();

        public FederalLicenseQueryWinForm.GetINN GetINNMethod;

        public FederalLicenseQueryWinForm.GetOGRN GetOGRNMethod;

        public FederalLicenseQueryWinForm(string inn, string ogrn)
        {
            InitializeComponent();
            teINN.Text = inn;
            teOGRN.Text = ogrn;
        }


        public string INN
        {
            get { return teINN.Text; }
        }

        public string OGRN
        {
            get { return teOGRN.Text; }
        }

        /// <summary>
        /// Runs the OGRN callback, then the INN callback, then closes the form; both callbacks must
        /// be assigned before OK is clicked.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            GetOGRNMethod();
            GetINNMethod();
            Close();
        }
    }
}
