// Stand-in for DevExpress DevExpress.XtraGrid.GridColumnSummaryItem (commercial, not served): a summary shown in the
// footer under its column.
using DevExpress.Data;

namespace DevExpress.XtraGrid
{
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem(SummaryItemType summaryType)
        {
            SummaryType = summaryType;
        }

        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
            : this(summaryType)
        {
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }
    }
}
