// Stands in for Excel's XlLineStyle enumeration (Microsoft.Office.Interop.Excel.XlLineStyle): only the values the program
// uses, with Excel's numbers.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The line style of a border.
    /// </summary>
    public enum XlLineStyle
    {
        xlContinuous = 1
    }
}
