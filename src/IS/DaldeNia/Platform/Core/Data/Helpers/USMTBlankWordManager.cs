using System.Diagnostics;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace IS.DaldeNia.Platform.Core.Data.Helpers
{
    /// <summary>
    /// Prints USMT messages on a blank: a plain Word document in the temporary folder, opened when a viewer is set up.
    /// </summary>
    public static class USMTBlankWordManager
    {
        /// <summary>Writes the message (type, date, text, object) to a .docx and returns its path.</summary>
        public static string PrintMessage(USMTInformationMessage message)
        {
            string path = Path.Combine(Path.GetTempPath(), "USMTMessage_" + message.Id + ".docx");
            using (WordprocessingDocument document = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = document.AddMainDocumentPart();
                Body body = new Body();
                body.Append(Line("Информационное сообщение " + message.MessageType, true));
                body.Append(Line("Дата: " + (message.CreatedOn.HasValue ? message.CreatedOn.Value.ToString("dd.MM.yyyy HH:mm") : ""), false));
                body.Append(Line("Объект: " + message.USMTObject_Id, false));
                foreach (string line in (message.Text ?? "").Split('\n'))
                {
                    body.Append(Line(line.TrimEnd('\r'), false));
                }
                main.Document = new Document(body);
            }
            try
            {
                Process.Start(path);
            }
            catch (System.Exception)
            {
                // No program opens .docx here; the file stays in the temporary folder.
            }
            return path;
        }

        private static Paragraph Line(string text, bool bold)
        {
            RunProperties properties = new RunProperties();
            if (bold)
            {
                properties.Append(new Bold());
            }
            return new Paragraph(new Run(properties, new Text(text) { Space = SpaceProcessingModeValues.Preserve }));
        }
    }
}
