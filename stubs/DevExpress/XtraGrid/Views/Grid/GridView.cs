// Stand-in for DevExpress DevExpress.XtraGrid.Views.Grid.GridView (commercial, not served): shows the rows of its grid
// control's DataSource that pass the columns' filters, one row per data row, in the visible columns (virtual mode of
// the hosted DataGridView). A row handle is the row's position among the shown rows. The focused row follows the
// source's current row (BindingSource, ICollectionView) and moves it; check-box columns and other editable columns
// write into the row, raising CellValueChanging/CellValueChanged; RowStyle/RowCellStyle colour the cells; footer
// summaries count or sum the shown rows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView
    {
        private List<object> _rows = new List<object>();
        private PropertyDescriptorCollection _itemProperties = PropertyDescriptorCollection.Empty;
        private int _focusedRowHandle = GridControl.InvalidRowHandle;
        private object _focusedRow;
        private bool _columnsDirty = true;
        private bool _updating;
        private System.Windows.Forms.DataGridView _grid;

        public GridView()
        {
            Columns = new ItemCollection<GridColumn>(column => column.View = this, OnColumnsChanged);
            ActiveFilter = new ViewFilter(this);
        }

        public ItemCollection<GridColumn> Columns { get; }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

        public GridOptionsHint OptionsHint { get; } = new GridOptionsHint();

        public Rectangle CustomizationFormBounds { get; set; }

        /// <summary>
        /// Kept only: this stub neither groups rows nor draws group footers, which DevExpress does
        /// when rows are grouped.
        /// </summary>
        public GroupFooterShowMode GroupFooterShowMode { get; set; }

        public ViewFilter ActiveFilter { get; }

        /// <summary>The number of shown rows.</summary>
        public int RowCount
        {
            get { return _rows.Count; }
        }

        public int FocusedRowHandle
        {
            get { return _focusedRowHandle; }
            set { FocusRow(value); }
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public event RowStyleEventHandler RowStyle;

        public event RowCellStyleEventHandler RowCellStyle;

        public event RowCellClickEventHandler RowCellClick;

        public event CellValueChangedEventHandler CellValueChanging;

        public event CellValueChangedEventHandler CellValueChanged;

        public event GridMenuEventHandler ShowGridMenu;

        /// <summary>The data row of a row handle, or null.</summary>
        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < _rows.Count ? _rows[rowHandle] : null;
        }

        public int GetVisibleRowHandle(int visibleIndex)
        {
            return visibleIndex >= 0 && visibleIndex < _rows.Count ? visibleIndex : GridControl.InvalidRowHandle;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            // An unbound column only reads the field its bracketed expression names here, whereas
            // DevExpress evaluates the whole UnboundExpression, operators and functions included.
            var value = DataSourceAdapter.GetValue(GetRow(rowHandle), column.SourceField);
            if (column.UnboundType == UnboundColumnType.Boolean)
            {
                value = value != null && Convert.ToBoolean(value, CultureInfo.CurrentCulture);
            }
            return value;
        }

        /// <summary>Writes a cell value into its row (a bound column's field), raising CellValueChanging before and
        /// CellValueChanged after; an unbound column's value is left to the handlers.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var args = new CellValueChangedEventArgs(rowHandle, column, value);
            // CellValueChanging is raised here for every write, including SetRowCellValue calls
            // from code; in DevExpress it is raised only while the user edits a cell, and changes
            // made in code raise just CellValueChanged.
            CellValueChanging?.Invoke(this, args);
            var row = GetRow(rowHandle);
            var property = row == null || column.IsUnbound ? null : TypeDescriptor.GetProperties(row).Find(column.FieldName, false);
            if (property != null && !property.IsReadOnly)
            {
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                var converter = TypeDescriptor.GetConverter(type);
                if (value == null || value is DBNull || (value is string text && text.Length == 0 && type != typeof(string)))
                {
                    value = null;
                }
                else if (!type.IsInstanceOfType(value))
                {
                    if (!converter.IsValid(value))
                    {
                        return;
                    }
                    value = converter.ConvertFrom(null, CultureInfo.CurrentCulture, value);
                }
                property.SetValue(row, value);
            }
            CellValueChanged?.Invoke(this, args);
            if (_grid != null && rowHandle >= 0 && rowHandle < _grid.RowCount)
            {
                _grid.InvalidateRow(rowHandle);
                GridControl.Footer.Invalidate();
            }
        }

        /// <summary>What lies at a point given in the grid control's coordinates.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            if (_grid == null)
            {
                return new GridHitInfo(false, false, GridControl.InvalidRowHandle, null);
            }
            var hit = _grid.HitTest(point.X - _grid.Left, point.Y - _grid.Top);
            bool inRow = hit.RowIndex >= 0 && (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader);
            return new GridHitInfo(inRow, inRow && hit.Type == DataGridViewHitTestType.Cell,
                hit.RowIndex >= 0 ? hit.RowIndex : GridControl.InvalidRowHandle, hit.ColumnIndex >= 0 ? ColumnAt(hit.ColumnIndex) : null);
        }

        public override void RefreshData()
        {
            if (IsInitializing || _grid == null)
            {
                return;
            }
            var data = GridControl.Data;
            var all = data.GetRows();
            var properties = data.GetItemProperties(all);
            if (properties.Count != _itemProperties.Count)
            {
                _columnsDirty = true;
            }
            _itemProperties = properties;
            var filters = Columns.Where(column => column.FilterInfo.Criteria != null).Select(column => column.FilterInfo.Criteria).ToList();
            _rows = all.Where(row => filters.All(filter => filter.Fit(field => DataSourceAdapter.GetValue(row, field)))).ToList();
            _updating = true;
            try
            {
                if (_columnsDirty)
                {
                    BuildColumns();
                }
                _grid.Rows.Clear();
                if (_grid.ColumnCount > 0 && _rows.Count > 0)
                {
                    _grid.RowCount = _rows.Count;
                }
                _grid.Invalidate();
            }
            finally
            {
                _updating = false;
            }
            GridControl.Footer.Visible = OptionsView.ShowFooter;
            GridControl.Footer.Invalidate();
            int handle = data.Current != null ? _rows.IndexOf(data.Current) : -1;
            if (handle < 0 && _focusedRow != null)
            {
                handle = _rows.IndexOf(_focusedRow);
            }
            FocusRow(handle >= 0 ? handle : _rows.Count > 0 ? 0 : GridControl.InvalidRowHandle);
        }

        /// <summary>Called when a column changes: the columns are rebuilt (at once if the grid is on screen, else when
        /// it is created or refilled).</summary>
        internal void OnColumnsChanged()
        {
            _columnsDirty = true;
            if (_grid != null && _grid.IsHandleCreated)
            {
                RefreshData();
            }
        }

        /// <summary>Focuses the row that became the data source's current one.</summary>
        internal void FocusSourceCurrent()
        {
            int handle = _rows.IndexOf(GridControl.Data.Current);
            if (handle >= 0 && handle != _focusedRowHandle)
            {
                FocusRow(handle);
            }
        }

        /// <summary>The columns shown, in their order.</summary>
        protected virtual IEnumerable<GridColumn> GetVisibleColumns()
        {
            return Columns.Where(column => column.Visible)
                .OrderBy(column => column.VisibleIndex < 0 ? int.MaxValue : column.VisibleIndex);
        }

        protected virtual void OnFocusedRowChanged(FocusedRowChangedEventArgs e)
        {
            FocusedRowChanged?.Invoke(this, e);
        }

        internal override void Attach()
        {
            _grid = GridControl.Grid;
            _grid.CellValueNeeded += GridCellValueNeeded;
            _grid.CellValuePushed += GridCellValuePushed;
            _grid.CellFormatting += GridCellFormatting;
            _grid.CurrentCellChanged += GridCurrentCellChanged;
            _grid.KeyDown += GridKeyDown;
            _grid.CellMouseClick += GridCellMouseClick;
            _grid.MouseUp += GridMouseUp;
            _grid.Scroll += GridLayoutChanged;
            _grid.ColumnWidthChanged += GridLayoutChanged;
            GridControl.Footer.Paint += FooterPaint;
            _columnsDirty = true;
        }

        internal override void Detach()
        {
            if (_grid == null)
            {
                return;
            }
            _grid.CellValueNeeded -= GridCellValueNeeded;
            _grid.CellValuePushed -= GridCellValuePushed;
            _grid.CellFormatting -= GridCellFormatting;
            _grid.CurrentCellChanged -= GridCurrentCellChanged;
            _grid.KeyDown -= GridKeyDown;
            _grid.CellMouseClick -= GridCellMouseClick;
            _grid.MouseUp -= GridMouseUp;
            _grid.Scroll -= GridLayoutChanged;
            _grid.ColumnWidthChanged -= GridLayoutChanged;
            GridControl.Footer.Paint -= FooterPaint;
            _grid = null;
        }

        private void BuildColumns()
        {
            _grid.Columns.Clear();
            foreach (var column in GetVisibleColumns())
            {
                var type = _itemProperties.Find(column.FieldName, false)?.PropertyType;
                bool check = column.UnboundType == UnboundColumnType.Boolean || type == typeof(bool) || type == typeof(bool?);
                DataGridViewColumn gridColumn = check ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                int width = column.Width > 0 ? column.Width : 75;
                gridColumn.Tag = column;
                gridColumn.Name = column.Name;
                gridColumn.HeaderText = column.OptionsColumn.ShowCaption ? column.Caption ?? column.FieldName : string.Empty;
                // Header clicks never sort here; a DevExpress grid view sorts by a clicked column
                // header by default.
                gridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                gridColumn.ReadOnly = check || !CanEdit(column);
                gridColumn.Width = column.MaxWidth > 0 ? Math.Min(width, column.MaxWidth) : width;
                gridColumn.FillWeight = gridColumn.Width;
                if (column.DisplayFormat.FormatType != FormatType.None)
                {
                    gridColumn.DefaultCellStyle.Format = column.DisplayFormat.FormatString;
                }
                // Any other ColumnEdit, such as a progress bar item, leaves the cells as plain
                // text here, while DevExpress draws and edits the cells with the assigned
                // repository item.
                if (column.ColumnEdit is RepositoryItemMemoEdit)
                {
                    gridColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }
                _grid.Columns.Add(gridColumn);
            }
            _grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            _grid.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.DisplayedCells : DataGridViewAutoSizeRowsMode.None;
            _columnsDirty = false;
        }

        private void FocusRow(int handle)
        {
            if (_grid == null || IsInitializing)
            {
                _focusedRowHandle = handle;
                return;
            }
            if (handle >= 0 && handle < _grid.RowCount)
            {
                int columnIndex = _grid.CurrentCell != null ? _grid.CurrentCell.ColumnIndex : 0;
                _updating = true;
                try
                {
                    _grid.CurrentCell = _grid[columnIndex, handle];
                }
                finally
                {
                    _updating = false;
                }
            }
            UpdateFocus(handle >= 0 && handle < _rows.Count ? handle : GridControl.InvalidRowHandle);
        }

        private void UpdateFocus(int handle)
        {
            var row = GetRow(handle);
            if (handle == _focusedRowHandle && ReferenceEquals(row, _focusedRow))
            {
                return;
            }
            int previous = _focusedRowHandle;
            _focusedRowHandle = handle;
            _focusedRow = row;
            if (row != null)
            {
                GridControl.Data.SetCurrent(row);
            }
            OnFocusedRowChanged(new FocusedRowChangedEventArgs(previous, handle));
        }

        private bool CanEdit(GridColumn column)
        {
            return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;
        }

        /// <summary>Check boxes are toggled here (the hosted grid keeps them read-only), on the first click as in DevExpress.</summary>
        private void ToggleCheck(int rowHandle, int columnIndex)
        {
            var column = ColumnAt(columnIndex);
            if (column != null && _grid.Columns[columnIndex] is DataGridViewCheckBoxColumn && CanEdit(column))
            {
                SetRowCellValue(rowHandle, column, !(GetRowCellValue(rowHandle, column) is bool value && value));
            }
        }

        private GridColumn ColumnAt(int index)
        {
            return index >= 0 && index < _grid.ColumnCount ? _grid.Columns[index].Tag as GridColumn : null;
        }

        private void GridCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var column = ColumnAt(e.ColumnIndex);
            if (column != null)
            {
                e.Value = GetRowCellValue(e.RowIndex, column);
            }
        }

        private void GridCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var column = ColumnAt(e.ColumnIndex);
            if (column != null)
            {
                SetRowCellValue(e.RowIndex, column, e.Value);
            }
        }

        private void GridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _rows.Count || (RowStyle == null && RowCellStyle == null))
            {
                return;
            }
            var font = e.CellStyle.Font ?? _grid.Font;
            var appearance = new AppearanceObject { Font = font };
            RowStyle?.Invoke(this, new RowStyleEventArgs(e.RowIndex, appearance));
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(e.RowIndex, ColumnAt(e.ColumnIndex), appearance));
            if (!appearance.BackColor.IsEmpty)
            {
                e.CellStyle.BackColor = appearance.BackColor;
            }
            if (!appearance.ForeColor.IsEmpty)
            {
                e.CellStyle.ForeColor = appearance.ForeColor;
            }
            if (appearance.Font != null && !ReferenceEquals(appearance.Font, font))
            {
                e.CellStyle.Font = appearance.Font;
            }
        }

        private void GridCurrentCellChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                UpdateFocus(_grid.CurrentCell != null ? _grid.CurrentCell.RowIndex : GridControl.InvalidRowHandle);
            }
        }

        private void GridKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && _grid.CurrentCell != null)
            {
                ToggleCheck(_grid.CurrentCell.RowIndex, _grid.CurrentCell.ColumnIndex);
            }
        }

        private void GridCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (e.Button == MouseButtons.Left)
                {
                    ToggleCheck(e.RowIndex, e.ColumnIndex);
                }
                RowCellClick?.Invoke(this, new RowCellClickEventArgs(e.RowIndex, ColumnAt(e.ColumnIndex), e.Button, e.Clicks));
            }
        }

        private void GridMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ShowGridMenu?.Invoke(this, new GridMenuEventArgs(new Point(e.X + _grid.Left, e.Y + _grid.Top)));
            }
        }

        private void GridLayoutChanged(object sender, EventArgs e)
        {
            GridControl.Footer.Invalidate();
        }

        private void FooterPaint(object sender, PaintEventArgs e)
        {
            var footer = (Control)sender;
            for (int i = 0; i < _grid.ColumnCount; i++)
            {
                var column = ColumnAt(i);
                var bounds = _grid.GetColumnDisplayRectangle(i, false);
                if (column == null || column.Summary.Count == 0 || bounds.Width == 0)
                {
                    continue;
                }
                var text = string.Join(" ", column.Summary.Select(item => SummaryText(column, item)));
                TextRenderer.DrawText(e.Graphics, text, footer.Font, new Rectangle(bounds.X, 0, bounds.Width, footer.ClientSize.Height),
                    footer.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }

        private string SummaryText(GridColumn column, GridSummaryItem item)
        {
            // Every summary type other than Sum yields the count of shown rows here, while
            // DevExpress computes each type, such as Min, Max and Average.
            object value = _rows.Count;
            if (item.SummaryType == SummaryItemType.Sum)
            {
                var field = string.IsNullOrEmpty(item.FieldName) ? column.SourceField : item.FieldName;
                value = _rows.Select(row => DataSourceAdapter.GetValue(row, field))
                    .Where(cell => cell != null && DataSourceAdapter.IsNumber(cell))
                    .Sum(cell => Convert.ToDecimal(cell, CultureInfo.InvariantCulture));
            }
            var format = !string.IsNullOrEmpty(item.DisplayFormat) ? item.DisplayFormat
                : column.DisplayFormat.FormatType == FormatType.Numeric && !string.IsNullOrEmpty(column.DisplayFormat.FormatString) ? "{0:" + column.DisplayFormat.FormatString + "}"
                : "{0}";
            return string.Format(CultureInfo.CurrentCulture, format, value);
        }
    }
}
