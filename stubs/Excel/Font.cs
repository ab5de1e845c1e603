// Stands in for Excel's Font object (Microsoft.Office.Interop.Excel.Font): only the members the program uses.
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The font of the cells of a range.
    /// </summary>
    public class Font
    {
        private readonly IXLFont _font;

        internal Font(IXLFont font)
        {
            _font = font;
        }

        /// <summary>
        /// Whether the text is bold.
        /// </summary>
        public bool Bold
        {
            set { _font.Bold = value; }
        }
    }
}
