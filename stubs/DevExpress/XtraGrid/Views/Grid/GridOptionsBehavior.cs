// Stand-in for DevExpress DevExpress.XtraGrid.Views.Grid.GridOptionsBehavior (commercial, not served): whether the
// view's cells can be edited at all.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;

        public bool ReadOnly { get; set; }
    }
}
