/*
 * Declares an edit form closed over MedicalCertificateOperation from IS.DaldeNia.Core.Data, with
 * no members beyond a parameterless constructor.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Enum;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Common.WinForms.Controls;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.ViewModels;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using System.Windows.Forms;
using IS.DaldeNia.Platform.Common.Settings;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    public class FakeMedicalCertificateOperationEditWinForm : AbstractEditWinForm<IS.DaldeNia.Core.Data.MedicalCertificateOperation>
    {
        /// <summary>
        /// Only forwards to the base constructor and never calls InitializeComponent, so the form
        /// adds no controls.
        /// </summary>
        public FakeMedicalCertificateOperationEditWinForm():base()
        {
            
        }
    }
}
