// Stand-in for DevExpress DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs/RowStyleEventHandler (commercial, not
// served): a row about to be drawn; colours and font set on Appearance are applied to its cells.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }

        public AppearanceObject Appearance { get; }
    }
}
