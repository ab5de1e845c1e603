using Microsoft.Office.Interop.Excel;
using System;
using System.IO;

namespace IS.DaldeNia.UI.Common.Helpers
{
    /// <summary>
    /// Drives Excel for the report prints: a workbook made from a report template in the Templates folder is filled and
    /// then saved to the reports folder, where the user opens it. Excel objects are passed around as object, as the prints
    /// keep them.
    /// </summary>
    public static class ExcelHelper
    {
        /// <summary>
        /// True when prints run with no user to tell (a service host): then a missing template is an error and the saved
        /// file's path goes to the console instead of a message. The program itself leaves it false.
        /// </summary>
        public static bool IsService { get; set; }

        /// <summary>
        /// Starts Excel and returns its Application.
        /// </summary>
        public static object OpenWorkbook()
        {
            return new Application();
        }

        /// <summary>
        /// Opens a new workbook from a template named relative to the Templates folder (backslashes or slashes); starts Excel
        /// into app when it is null. Returns null when the template is missing. Templates ship in the OpenXML form, so a name
        /// ending in .xlt is found as .xltx.
        /// </summary>
        public static object GetXlc(string template, ref object app)
        {
            if (app == null)
            {
                app = OpenWorkbook();
            }

            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", template.Replace('\\', Path.DirectorySeparatorChar));
            if (!File.Exists(path))
            {
                path += "x";
            }
            return File.Exists(path) ? ((Application)app).Workbooks.Add(path) : null;
        }

        /// <summary>
        /// The sheet at a 1-based position, or null when there is no workbook.
        /// </summary>
        public static object GetSheet(object book, int index)
        {
            return book == null ? null : ((Workbook)book).Worksheets[index];
        }

        /// <summary>
        /// Writes text into one cell (1-based row and column).
        /// </summary>
        public static void SetCell(object sheet, int row, int column, string value)
        {
            ((Worksheet)sheet).Cells[row, column].Value2 = value;
        }

        /// <summary>
        /// Writes a two-dimensional array into the rectangle from (row1, column1) to (row2, column2) in one go.
        /// </summary>
        public static void SetCellValues(object sheet, int row1, int column1, int row2, int column2, object[,] values)
        {
            GetRange(sheet, row1, column1, row2, column2).Value2 = values;
        }

        /// <summary>
        /// Draws thin borders around every cell of the rectangle, making it a table; bold makes its text bold.
        /// </summary>
        public static void MakeTableAtRange(object sheet, int row1, int column1, int row2, int column2, bool bold)
        {
            Range range = GetRange(sheet, row1, column1, row2, column2);
            range.Borders.LineStyle = XlLineStyle.xlContinuous;
            range.Font.Bold = bold;
        }

        /// <summary>
        /// Makes a cell the active one.
        /// </summary>
        public static void SelectCell(object sheet, int row, int column)
        {
            ((Worksheet)sheet).Cells[row, column].Select();
        }

        /// <summary>
        /// Hands the filled workbook to the user: saves it as an .xlsx named after its template and the moment, then closes
        /// Excel. With no workbook it only closes Excel.
        /// </summary>
        public static void ReleaseExcel(object app, object book)
        {
            var workbook = book as Workbook;
            if (workbook != null)
            {
                ReleaseExcel(app, book, ".xlsx", string.Format("{0} {1:yyyy-MM-dd HH-mm-ss-fff}", workbook.Name, DateTime.Now));
            }
            else
            {
                (app as Application)?.Quit();
            }
        }

        /// <summary>
        /// Saves the workbook into the reports folder as name + extension (".csv" writes CSV, anything else .xlsx), tells
        /// the user where it is and closes Excel.
        /// </summary>
        public static void ReleaseExcel(object app, object book, string extension, string name)
        {
            string path = Path.Combine(ReportsFolder(), name + extension);

            var workbook = (Workbook)book;
            workbook.SaveAs(path, extension == ".csv" ? XlFileFormat.xlCSV : XlFileFormat.xlOpenXMLWorkbook);
            workbook.Close(false);
            ((Application)app).Quit();

            if (IsService)
            {
                Console.WriteLine("Файл сохранён: {0}", path);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Файл сохранён:\n" + path, "Отчёт", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>The folder the reports and prints are saved into (made when missing).</summary>
        public static string ReportsFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "DaldeNia", "Reports");
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static Range GetRange(object sheet, int row1, int column1, int row2, int column2)
        {
            var worksheet = (Worksheet)sheet;
            return worksheet.get_Range(worksheet.Cells[row1, column1], worksheet.Cells[row2, column2]);
        }
    }
}
