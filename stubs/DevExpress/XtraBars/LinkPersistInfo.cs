// Stand-in for DevExpress DevExpress.XtraBars.LinkPersistInfo (commercial, not served): a bar item listed in a popup menu.
namespace DevExpress.XtraBars
{
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }
}
