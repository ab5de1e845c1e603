// Stand-in for DevExpress DevExpress.XtraGrid.Columns.GridColumn (commercial, not served): a column of a grid view,
// showing the rows' FieldName values (or, for an unbound column, the field its UnboundExpression "[Field]" names)
// under Caption, in VisibleIndex order when Visible. FilterInfo filters the view's rows; Summary adds footer summaries.
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private string _caption;
        private string _fieldName;
        private bool _visible;
        private int _visibleIndex = -1;
        private int _width;
        private string _unboundExpression;
        private UnboundColumnType _unboundType;
        private ColumnFilterInfo _filterInfo = new ColumnFilterInfo();

        public string Name { get; set; }

        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value;
                Changed();
            }
        }

        public string FieldName
        {
            get { return _fieldName; }
            set
            {
                _fieldName = value;
                Changed();
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (!value)
                {
                    _visibleIndex = -1;
                }
                Changed();
            }
        }

        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set
            {
                _visibleIndex = value;
                _visible = value >= 0;
                Changed();
            }
        }

        public int Width
        {
            get { return _width; }
            set
            {
                _width = value;
                Changed();
            }
        }

        public int MaxWidth { get; set; }

        public string UnboundExpression
        {
            get { return _unboundExpression; }
            set
            {
                _unboundExpression = value;
                Changed();
            }
        }

        public UnboundColumnType UnboundType
        {
            get { return _unboundType; }
            set
            {
                _unboundType = value;
                Changed();
            }
        }

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        /// <summary>The editor of the column's cells; a memo editor makes them wrap.</summary>
        public RepositoryItem ColumnEdit { get; set; }

        public ItemCollection<GridSummaryItem> Summary { get; } = new ItemCollection<GridSummaryItem>();

        public ColumnFilterInfo FilterInfo
        {
            get { return _filterInfo; }
            set
            {
                _filterInfo = value ?? new ColumnFilterInfo();
                View?.RefreshData();
            }
        }

        public GridView View { get; internal set; }

        /// <summary>Whether the value is computed from UnboundExpression rather than read and written by FieldName.</summary>
        internal bool IsUnbound
        {
            get { return !string.IsNullOrEmpty(_unboundExpression); }
        }

        /// <summary>The field the shown value comes from: the one "[Field]" names for an unbound column.</summary>
        internal string SourceField
        {
            get { return IsUnbound ? _unboundExpression.Trim().TrimStart('[').TrimEnd(']') : _fieldName; }
        }

        public void ClearFilter()
        {
            FilterInfo = new ColumnFilterInfo();
        }

        /// <summary>Sets the filter without refreshing the view.</summary>
        internal void ResetFilter()
        {
            _filterInfo = new ColumnFilterInfo();
        }

        private void Changed()
        {
            View?.OnColumnsChanged();
        }
    }
}
