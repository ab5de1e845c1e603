// Stand-in for DevExpress DevExpress.XtraBars.ItemClickEventArgs/ItemClickEventHandler (commercial, not served): the bar
// item that was clicked.
using System;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }
}
