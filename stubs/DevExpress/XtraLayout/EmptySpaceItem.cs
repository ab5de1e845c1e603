// Stand-in for DevExpress DevExpress.XtraLayout.EmptySpaceItem (commercial, not served): a blank cell of a layout.
namespace DevExpress.XtraLayout
{
    public class EmptySpaceItem : BaseLayoutItem
    {
    }
}
