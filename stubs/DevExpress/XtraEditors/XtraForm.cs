// Stand-in for DevExpress DevExpress.XtraEditors.XtraForm (commercial, not served): a skinned form; here a plain Form.
namespace DevExpress.XtraEditors
{
    public class XtraForm : System.Windows.Forms.Form
    {
    }
}
