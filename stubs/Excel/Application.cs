// Stands in for Excel's Application object (Microsoft.Office.Interop.Excel.Application, reached through COM): only the
// members the program uses. Nothing is shown on screen; workbooks live in memory until saved.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// One Excel instance: its open workbooks and its reference style.
    /// </summary>
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        /// <summary>
        /// The open workbooks.
        /// </summary>
        public Workbooks Workbooks { get; }

        /// <summary>
        /// The reference style of formulas, an XlReferenceStyle value (1 is A1, -4150 is R1C1). It is typed object because
        /// the program declares XlReferenceStyle itself as an embedded interop type, which this assembly cannot name; the
        /// starting value is a boxed Int32, which unboxes to that enum.
        /// </summary>
        public object ReferenceStyle { get; set; } = 1;

        /// <summary>
        /// Closes every open workbook without saving.
        /// </summary>
        public void Quit()
        {
            Workbooks.CloseAll();
        }
    }
}
