// Stand-in for DevExpress DevExpress.XtraLayout.LayoutControlItem (commercial, not served): a layout cell holding a
// control, captioned by Text at its left (or top); hiding the item hides the control and its caption.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control _control;

        public Control Control
        {
            get { return _control; }
            set
            {
                _control = value;
                Owner?.UpdateItems();
            }
        }

        public Locations TextLocation { get; set; }

        public int TextToControlDistance { get; set; } = 5;

        public TextAlignModeItem TextAlignMode { get; set; }

        public SizeConstraintsType SizeConstraintsType { get; set; }

        public Size MaxSize { get; set; }

        public Size MinSize { get; set; }

        public int BestFitWeight { get; set; }
    }
}
