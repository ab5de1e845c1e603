// Stand-in for DevExpress DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo (commercial, not served): what lies
// under a point of the grid: a data row (InRow), a data cell (InRowCell), and which row and column.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        internal GridHitInfo(bool inRow, bool inRowCell, int rowHandle, GridColumn column)
        {
            InRow = inRow;
            InRowCell = inRowCell;
            RowHandle = rowHandle;
            Column = column;
        }

        public bool InRow { get; }

        public bool InRowCell { get; }

        public int RowHandle { get; }

        public GridColumn Column { get; }
    }
}
