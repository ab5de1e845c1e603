// Stands in for Excel's XlFileFormat enumeration (Microsoft.Office.Interop.Excel.XlFileFormat): only the values the
// program uses, with Excel's numbers.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The format a workbook is saved in.
    /// </summary>
    public enum XlFileFormat
    {
        xlCSV = 6,
        xlOpenXMLWorkbook = 51
    }
}
