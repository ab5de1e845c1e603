// Stand-in for DevExpress DevExpress.XtraLayout.Utils.LayoutVisibility (commercial, not served): whether a layout item
// (with its control and caption) is shown.
namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility
    {
        Always,
        Never
    }
}
