// Stands in for Excel's Range object (Microsoft.Office.Interop.Excel.Range): only the members the program uses.
using ClosedXML.Excel;
using System;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// A rectangle of cells on a sheet.
    /// </summary>
    public class Range
    {
        private readonly IXLRange _range;

        internal Range(IXLRange range)
        {
            _range = range;
        }

        internal IXLRangeAddress Address
        {
            get { return _range.RangeAddress; }
        }

        /// <summary>
        /// The cell at a 1-based row and column counted from the range's top left cell.
        /// </summary>
        public Range this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(_range.Cell((int)RowIndex, (int)ColumnIndex).AsRange()); }
        }

        /// <summary>
        /// Sets the cells: a two-dimensional array fills the range cell by cell from its first element, any other value goes
        /// into every cell. Strings stay text (a leading apostrophe, Excel's mark for text, is dropped); numbers, dates and
        /// booleans keep their type; null clears the cell.
        /// </summary>
        public object Value2
        {
            set
            {
                var values = value as Array;
                foreach (IXLCell cell in _range.Cells(false))
                {
                    int row = cell.Address.RowNumber - _range.RangeAddress.FirstAddress.RowNumber;
                    int column = cell.Address.ColumnNumber - _range.RangeAddress.FirstAddress.ColumnNumber;
                    object item = values == null
                        ? value
                        : row < values.GetLength(0) && column < values.GetLength(1)
                            ? values.GetValue(values.GetLowerBound(0) + row, values.GetLowerBound(1) + column)
                            : null;
                    var text = item as string;
                    cell.Value = text != null && text.StartsWith("'") ? text.Substring(1) : XLCellValue.FromObject(item);
                }
            }
        }

        /// <summary>
        /// The borders of every cell of the range.
        /// </summary>
        public Borders Borders
        {
            get { return new Borders(_range.Style.Border); }
        }

        /// <summary>
        /// The font of the range's cells.
        /// </summary>
        public Font Font
        {
            get { return new Font(_range.Style.Font); }
        }

        /// <summary>
        /// Selects the range and makes its top left cell the active cell of the sheet.
        /// </summary>
        public void Select()
        {
            _range.Worksheet.SelectedRanges.RemoveAll();
            _range.Select();
            _range.FirstCell().SetActive();
        }
    }
}
