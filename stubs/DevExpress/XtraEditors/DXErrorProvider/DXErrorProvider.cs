// Stand-in for DevExpress DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider (commercial, not served). No file
// uses it; FakeUSMTWrittenOrStealingSpecialDocumentDataWinForm.cs imports its namespace, which must therefore exist.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : System.Windows.Forms.ErrorProvider
    {
    }
}
