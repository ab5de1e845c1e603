// Stand-in for DevExpress DevExpress.XtraBars.BarDockStyle (commercial, not served): where a bar is docked.
namespace DevExpress.XtraBars
{
    public enum BarDockStyle
    {
        None,
        Top,
        Standalone
    }
}
