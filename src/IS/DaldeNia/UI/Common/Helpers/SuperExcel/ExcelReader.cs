using System;
using System.IO;
using ClosedXML.Excel;

namespace IS.DaldeNia.UI.Common.Helpers.SuperExcel
{
    /// <summary>
    /// Reads the cells of the first sheet of an .xlsx workbook: open the book, load a range, then read cell texts from it.
    /// </summary>
    public class ExcelReader : IDisposable
    {
        private XLWorkbook _book;
        private IXLWorksheet _sheet;
        private IXLRange _range;

        /// <summary>
        /// Opens the workbook (read only, so a file open elsewhere can still be read) and takes its first sheet.
        /// </summary>
        public void OpenBook(string path)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                _book = new XLWorkbook(stream);
            }
            _sheet = _book.Worksheet(1);
        }

        /// <summary>
        /// Number of the last row of the sheet that holds a value (0 for an empty sheet); null while no book is open.
        /// </summary>
        public int? CountRow
        {
            get
            {
                if (_sheet == null)
                {
                    return null;
                }
                var last = _sheet.LastRowUsed();
                return last == null ? 0 : last.RowNumber();
            }
        }

        /// <summary>
        /// Loads the cells between two addresses ("A1", "AA10"); the range must start at A1, since cells are read by their
        /// sheet addresses.
        /// </summary>
        public void LoadRange(string from, string to)
        {
            _range = _sheet.Range(from, to);
        }

        /// <summary>
        /// The text of the cell in the column (letters) and row of the loaded range as the sheet shows it; a date as
        /// dd.MM.yyyy; an empty cell gives an empty string.
        /// </summary>
        public string GetValueFromRange(string column, int row)
        {
            IXLCell cell = _range.Cell(row, column);
            if (cell.DataType == XLDataType.DateTime)
            {
                return cell.GetDateTime().ToString("dd.MM.yyyy");
            }
            return cell.GetFormattedString();
        }

        public void Dispose()
        {
            if (_book != null)
            {
                _book.Dispose();
                _book = null;
            }
            _sheet = null;
            _range = null;
        }
    }
}
