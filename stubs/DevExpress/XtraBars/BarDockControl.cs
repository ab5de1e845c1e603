// Stand-in for DevExpress DevExpress.XtraBars.BarDockControl (commercial, not served): the strip of a form's edge that
// holds docked bars; it takes the height (or, at the sides, the width) of the bars in it.
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarDockControl : Control
    {
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.SizeChanged += (sender, args) => UpdateSize();
            UpdateSize();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            UpdateSize();
        }

        private void UpdateSize()
        {
            var bars = Controls.Cast<Control>().ToList();
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
            {
                Width = bars.Sum(bar => bar.Width);
            }
            else
            {
                Height = bars.Sum(bar => bar.Height);
            }
        }
    }
}
