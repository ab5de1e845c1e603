// Stand-in for DevExpress DevExpress.XtraBars.BarManager (commercial, not served): owns a form's bars, its dock
// controls and its bar items; each bar goes into the dock control its DockStyle names.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager()
        {
            Bars = new ItemCollection<Bar>(bar =>
            {
                bar.Manager = this;
                bar.Place();
            });
            DockControls = new ItemCollection<BarDockControl>(dock => PlaceBars());
            Items = new ItemCollection<BarItem>(item => item.Manager = this);
        }

        public BarManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public ItemCollection<Bar> Bars { get; }

        public ItemCollection<BarDockControl> DockControls { get; }

        public ItemCollection<BarItem> Items { get; }

        public Control Form { get; set; }

        public int MaxItemId { get; set; }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
            PlaceBars();
        }

        private void PlaceBars()
        {
            foreach (var bar in Bars)
            {
                bar.Place();
            }
        }
    }
}
