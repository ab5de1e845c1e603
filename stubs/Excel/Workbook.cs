// Stands in for Excel's Workbook object (Microsoft.Office.Interop.Excel.Workbook): only the members the program uses. The
// workbook is a ClosedXML one; SaveAs writes a real .xlsx file, or a CSV file as Excel's xlCSV does.
using ClosedXML.Excel;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// An open workbook.
    /// </summary>
    public class Workbook
    {
        private readonly Workbooks _owner;
        private readonly XLWorkbook _book;

        internal Workbook(Workbooks owner, string template)
        {
            _owner = owner;
            _book = new XLWorkbook(template);
            Name = Path.GetFileNameWithoutExtension(template);
            Worksheets = new Sheets(_book);
        }

        /// <summary>
        /// The workbook's name: the template's file name without extension until it is saved, then the saved file's name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// The workbook's sheets.
        /// </summary>
        public Sheets Worksheets { get; }

        /// <summary>
        /// Saves the workbook to Filename: xlCSV writes the first sheet as comma separated values in code page 1251 (the ANSI
        /// code page of a Russian Windows, which Excel uses for xlCSV); any other format writes an .xlsx workbook.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat)
        {
            string path = (string)Filename;
            if ((XlFileFormat)FileFormat == XlFileFormat.xlCSV)
            {
                WriteCsv(path);
            }
            else
            {
                _book.SaveAs(path);
            }
            Name = Path.GetFileName(path);
        }

        /// <summary>
        /// Closes the workbook without saving (every caller passes false).
        /// </summary>
        public void Close(object SaveChanges)
        {
            _owner.Remove(this);
            _book.Dispose();
        }

        private void WriteCsv(string path)
        {
            IXLWorksheet sheet = _book.Worksheet(1);
            int rows = sheet.LastRowUsed()?.RowNumber() ?? 0;
            int columns = sheet.LastColumnUsed()?.ColumnNumber() ?? 0;
            using (var writer = new StreamWriter(path, false, Encoding.GetEncoding(1251)))
            {
                for (int row = 1; row <= rows; row++)
                {
                    writer.Write(string.Join(",", Enumerable.Range(1, columns).Select(column => Quote(sheet.Cell(row, column).GetFormattedString()))));
                    writer.Write("\r\n");
                }
            }
        }

        private static string Quote(string text)
        {
            return text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? text : "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }
}
