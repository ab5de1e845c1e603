// Stands in for Excel's Workbooks collection (Microsoft.Office.Interop.Excel.Workbooks): only the members the program uses.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The workbooks open in one Excel instance.
    /// </summary>
    public class Workbooks
    {
        private readonly List<Workbook> _items = new List<Workbook>();

        /// <summary>
        /// Opens a new, unsaved workbook made from the template file (an OpenXML workbook or template).
        /// </summary>
        public Workbook Add(object Template)
        {
            var workbook = new Workbook(this, (string)Template);
            _items.Add(workbook);
            return workbook;
        }

        internal void Remove(Workbook workbook)
        {
            _items.Remove(workbook);
        }

        internal void CloseAll()
        {
            foreach (Workbook workbook in _items.ToArray())
            {
                workbook.Close(false);
            }
        }
    }
}
