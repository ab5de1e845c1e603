// Stand-in for DevExpress DevExpress.XtraGrid.Views.Grid.GridOptionsHint (commercial, not served): hint options (cosmetic).
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsHint
    {
        public bool ShowCellHints { get; set; }
    }
}
