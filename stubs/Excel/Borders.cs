// Stands in for Excel's Borders collection (Microsoft.Office.Interop.Excel.Borders): only the members the program uses.
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// All borders of the cells of a range, inside and outside.
    /// </summary>
    public class Borders
    {
        private readonly IXLBorder _border;

        internal Borders(IXLBorder border)
        {
            _border = border;
        }

        /// <summary>
        /// Draws every border as a thin continuous line (xlContinuous) or, for any other style, removes them.
        /// </summary>
        public XlLineStyle LineStyle
        {
            set
            {
                XLBorderStyleValues style = value == XlLineStyle.xlContinuous ? XLBorderStyleValues.Thin : XLBorderStyleValues.None;
                _border.OutsideBorder = style;
                _border.InsideBorder = style;
            }
        }
    }
}
