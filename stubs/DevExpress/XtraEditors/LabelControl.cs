// Stand-in for DevExpress DevExpress.XtraEditors.LabelControl (commercial, not served): a self-sizing label.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
