// Stand-in for DevExpress DevExpress.XtraBars.PopupMenu (commercial, not served): a context menu of bar items, shown by
// ShowPopup as a ContextMenuStrip.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Each ShowPopup disposes the previous menu items and rebuilds them from LinksPersistInfo.
    /// Later changes to that list therefore show the next time the menu opens.
    /// </summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private readonly ContextMenuStrip _menu = new ContextMenuStrip();

        public PopupMenu()
        {
            LinksPersistInfo = new ItemCollection<LinkPersistInfo>();
        }

        public PopupMenu(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public ItemCollection<LinkPersistInfo> LinksPersistInfo { get; }

        public BarManager Manager { get; set; }

        public string Name { get; set; }

        /// <summary>Opens the menu at a screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            while (_menu.Items.Count > 0)
            {
                _menu.Items[0].Dispose();
            }
            foreach (var link in LinksPersistInfo)
            {
                _menu.Items.Add(link.Item.CreateLink(true));
            }
            _menu.Show(screenPoint);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _menu.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
