// Stand-in for DevExpress DevExpress.XtraGrid.Views.BandedGrid.BandedGridView (commercial, not served): a grid view
// whose visible columns are those of its bands, band by band (band captions are kept, not drawn).
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : GridView
    {
        public BandedGridView()
        {
            Bands = new ItemCollection<GridBand>(band => band.View = this, OnColumnsChanged);
        }

        public ItemCollection<GridBand> Bands { get; }

        protected override IEnumerable<GridColumn> GetVisibleColumns()
        {
            return Bands.SelectMany(band => band.Columns).Where(column => column.Visible);
        }
    }
}
