// Stand-in for DevExpress DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode (commercial, not served): when group
// footers show (cosmetic; rows are not grouped here).
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GroupFooterShowMode
    {
        Hidden,
        VisibleAlways
    }
}
