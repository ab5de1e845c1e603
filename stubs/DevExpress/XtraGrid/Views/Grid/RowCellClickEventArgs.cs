// Stand-in for DevExpress DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs/RowCellClickEventHandler (commercial,
// not served): a click on a data cell.
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    /// <summary>
    /// Unlike DevExpress, this carries no click location, hit info or CellValue.
    /// </summary>
    public class RowCellClickEventArgs : EventArgs
    {
        public RowCellClickEventArgs(int rowHandle, GridColumn column, MouseButtons button, int clicks)
        {
            RowHandle = rowHandle;
            Column = column;
            Button = button;
            Clicks = clicks;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public MouseButtons Button { get; }

        public int Clicks { get; }
    }
}
