// Stands in for Excel's Worksheet object (Microsoft.Office.Interop.Excel.Worksheet): only the members the program uses.
using ClosedXML.Excel;
using System;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// A sheet of a workbook.
    /// </summary>
    public class Worksheet
    {
        private readonly IXLWorksheet _sheet;

        internal Worksheet(IXLWorksheet sheet)
        {
            _sheet = sheet;
        }

        /// <summary>
        /// All cells of the sheet; Cells[row, column] is one cell.
        /// </summary>
        public Range Cells
        {
            get { return new Range(_sheet.Range(1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber)); }
        }

        /// <summary>
        /// The rectangle with the two cells as opposite corners, in any order.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            IXLRangeAddress first = ((Range)Cell1).Address;
            IXLRangeAddress second = ((Range)Cell2).Address;
            return new Range(_sheet.Range(
                Math.Min(first.FirstAddress.RowNumber, second.FirstAddress.RowNumber),
                Math.Min(first.FirstAddress.ColumnNumber, second.FirstAddress.ColumnNumber),
                Math.Max(first.LastAddress.RowNumber, second.LastAddress.RowNumber),
                Math.Max(first.LastAddress.ColumnNumber, second.LastAddress.ColumnNumber)));
        }
    }
}
