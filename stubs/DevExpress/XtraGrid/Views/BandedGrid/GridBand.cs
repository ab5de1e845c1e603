// Stand-in for DevExpress DevExpress.XtraGrid.Views.BandedGrid.GridBand (commercial, not served): a band of a banded
// view: its columns are shown side by side in the order they were added to it.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBand
    {
        public GridBand()
        {
            Columns = new ItemCollection<BandedGridColumn>(column => column.OwnerBand = this, () => View?.OnColumnsChanged());
        }

        public string Name { get; set; }

        public string Caption { get; set; }

        public int Width { get; set; }

        public ItemCollection<BandedGridColumn> Columns { get; }

        public BandedGridView View { get; internal set; }
    }
}
