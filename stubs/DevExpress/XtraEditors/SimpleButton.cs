// Stand-in for DevExpress DevExpress.XtraEditors.SimpleButton (commercial, not served): a push button; its tooltip
// text, icon type and appearance are only kept.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public string ToolTip { get; set; }

        public ToolTipIconType ToolTipIconType { get; set; }

        public object StyleController { get; set; }
    }
}
