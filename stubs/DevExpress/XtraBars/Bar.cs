// Stand-in for DevExpress DevExpress.XtraBars.Bar (commercial, not served): a tool bar, shown as a ToolStrip in the
// manager's dock control of its DockStyle (Top) or in its StandaloneBarDockControl (Standalone).
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class Bar
    {
        private readonly ToolStrip _strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.Top };
        private BarDockStyle _dockStyle;
        private StandaloneBarDockControl _standaloneBarDockControl;

        public string BarName { get; set; }

        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public Point FloatLocation { get; set; }

        public BarOptions OptionsBar { get; } = new BarOptions();

        public BarManager Manager { get; internal set; }

        public string Text
        {
            get { return _strip.Text; }
            set { _strip.Text = value; }
        }

        public BarDockStyle DockStyle
        {
            get { return _dockStyle; }
            set
            {
                _dockStyle = value;
                Place();
            }
        }

        public StandaloneBarDockControl StandaloneBarDockControl
        {
            get { return _standaloneBarDockControl; }
            set
            {
                _standaloneBarDockControl = value;
                Place();
            }
        }

        /// <summary>Shows an item at the end of the bar.</summary>
        public void AddItem(BarItem item)
        {
            _strip.Items.Add(item.CreateLink(false));
        }

        /// <summary>Removes every item from the bar.</summary>
        public void ClearLinks()
        {
            while (_strip.Items.Count > 0)
            {
                _strip.Items[0].Dispose();
            }
        }

        /// <summary>Moves the bar's strip into the dock control its DockStyle names.</summary>
        internal void Place()
        {
            Control target = _dockStyle == BarDockStyle.Standalone
                ? _standaloneBarDockControl
                : _dockStyle == BarDockStyle.Top && Manager != null
                    ? Manager.DockControls.FirstOrDefault(dock => !(dock is StandaloneBarDockControl) && dock.Dock == System.Windows.Forms.DockStyle.Top)
                    : null;
            if (target != null && _strip.Parent != target)
            {
                target.Controls.Add(_strip);
            }
        }
    }
}
