// Stand-in for DevExpress DevExpress.XtraEditors.DropDownButton (commercial, not served): a button that, after its
// Click, opens its DropDownControl (a PopupMenu) below itself.
using System;
using System.Drawing;
using DevExpress.XtraBars;

namespace DevExpress.XtraEditors
{
    public class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }

        public bool ShowArrowButton { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            (DropDownControl as PopupMenu)?.ShowPopup(PointToScreen(new Point(0, Height)));
        }
    }
}
