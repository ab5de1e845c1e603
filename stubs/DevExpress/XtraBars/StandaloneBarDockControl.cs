// Stand-in for DevExpress DevExpress.XtraBars.StandaloneBarDockControl (commercial, not served): a dock control placed
// anywhere on a form; bars with DockStyle Standalone show in it.
namespace DevExpress.XtraBars
{
    public class StandaloneBarDockControl : BarDockControl
    {
    }
}
