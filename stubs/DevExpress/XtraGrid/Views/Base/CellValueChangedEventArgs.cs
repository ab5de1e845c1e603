// Stand-in for DevExpress DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs/CellValueChangedEventHandler
// (commercial, not served): a cell's new value, raised before (CellValueChanging) and after (CellValueChanged) it is
// written to the row.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public object Value { get; }
    }
}
