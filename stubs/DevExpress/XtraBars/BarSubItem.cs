// Stand-in for DevExpress DevExpress.XtraBars.BarSubItem (commercial, not served): a bar item that drops down the items
// added to it (a drop-down button in bars, a submenu in menus).
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarSubItem : BarItem
    {
        private readonly List<BarItem> _items = new List<BarItem>();

        public void AddItem(BarItem item)
        {
            _items.Add(item);
        }

        internal override ToolStripItem NewLink(bool inMenu)
        {
            ToolStripDropDownItem link = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            foreach (var item in _items)
            {
                link.DropDownItems.Add(item.CreateLink(true));
            }
            return link;
        }
    }
}
