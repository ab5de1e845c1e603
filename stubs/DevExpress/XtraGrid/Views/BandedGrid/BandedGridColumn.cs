// Stand-in for DevExpress DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn (commercial, not served): a column of a
// banded view, shown inside its band.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; internal set; }
    }
}
