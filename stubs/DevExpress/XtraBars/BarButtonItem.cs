// Stand-in for DevExpress DevExpress.XtraBars.BarButtonItem (commercial, not served): a button command of bars and menus.
namespace DevExpress.XtraBars
{
    public class BarButtonItem : BarItem
    {
    }
}
