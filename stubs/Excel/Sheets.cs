// Stands in for Excel's Sheets collection (Microsoft.Office.Interop.Excel.Sheets): only the members the program uses.
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The sheets of a workbook.
    /// </summary>
    public class Sheets
    {
        private readonly XLWorkbook _book;

        internal Sheets(XLWorkbook book)
        {
            _book = book;
        }

        /// <summary>
        /// The sheet at a 1-based position.
        /// </summary>
        public Worksheet this[object Index]
        {
            get { return new Worksheet(_book.Worksheet((int)Index)); }
        }
    }
}
