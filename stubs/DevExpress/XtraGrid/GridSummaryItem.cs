// Stand-in for DevExpress DevExpress.XtraGrid.GridSummaryItem (commercial, not served): a footer summary of a column:
// the count of the shown rows or the sum of a field over them, written through DisplayFormat ("{0}" by default).
using DevExpress.Data;

namespace DevExpress.XtraGrid
{
    public class GridSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }

        /// <summary>The field summed; none means the column's own field.</summary>
        public string FieldName { get; set; }

        public string DisplayFormat { get; set; }
    }
}
