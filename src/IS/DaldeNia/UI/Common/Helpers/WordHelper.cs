using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace IS.DaldeNia.UI.Common.Helpers
{
    /// <summary>
    /// Saves the blank prints: Word documents in the reports folder, the user told where and the document opened when a
    /// viewer is set up.
    /// </summary>
    public static class WordHelper
    {
        /// <summary>
        /// Writes the body to "name id time.docx" in the reports folder (a second print gets its own file), shows the
        /// path and returns it.
        /// </summary>
        public static string Save(string name, long id, Body body)
        {
            string path = Path.Combine(ExcelHelper.ReportsFolder(), string.Format("{0} {1} {2:yyyy-MM-dd HH-mm-ss-fff}.docx", name, id, DateTime.Now));
            using (WordprocessingDocument document = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                document.AddMainDocumentPart().Document = new Document(body);
            }
            MessageBox.Show("Файл сохранён:\n" + path, name, MessageBoxButtons.OK, MessageBoxIcon.Information);
            try
            {
                Process.Start(path);
            }
            catch (Exception)
            {
                // No program opens .docx here; the file stays in the reports folder.
            }
            return path;
        }

        /// <summary>A paragraph of the text (empty for null), bold when asked.</summary>
        public static Paragraph Line(string text, bool bold)
        {
            var properties = new RunProperties();
            if (bold)
            {
                properties.Append(new Bold());
            }
            return new Paragraph(new Run(properties, new Text(text ?? "") { Space = SpaceProcessingModeValues.Preserve }));
        }
    }
}
