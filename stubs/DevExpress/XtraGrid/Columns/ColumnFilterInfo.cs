// Stand-in for DevExpress DevExpress.XtraGrid.Columns.ColumnFilterInfo (commercial, not served): the filter of a grid
// column, a criteria string such as "[Field] = '1'" or "Contains([Name], 'text')". An empty filter lets every row
// through.
using DevExpress.Data.Filtering;

namespace DevExpress.XtraGrid.Columns
{
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo()
        {
        }

        public ColumnFilterInfo(string filterString)
        {
            FilterString = filterString;
            Criteria = CriteriaOperator.Parse(filterString);
        }

        public string FilterString { get; }

        internal CriteriaOperator Criteria { get; }
    }
}
