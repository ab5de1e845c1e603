// Stand-in for DevExpress DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs/GridMenuEventHandler (commercial, not
// served): a right click in the grid, at Point in the grid control's coordinates.
using System;
using System.Drawing;

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

    public class GridMenuEventArgs : EventArgs
    {
        public GridMenuEventArgs(Point point)
        {
            Point = point;
        }

        public Point Point { get; }
    }
}
