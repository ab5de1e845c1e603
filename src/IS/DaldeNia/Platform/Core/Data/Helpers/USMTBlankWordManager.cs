using DocumentFormat.OpenXml.Wordprocessing;
using IS.DaldeNia.UI.Common.Helpers;
using static IS.DaldeNia.UI.Common.Helpers.WordHelper;

namespace IS.DaldeNia.Platform.Core.Data.Helpers
{
    /// <summary>
    /// Prints USMT messages on a blank: a plain Word document saved by <see cref="WordHelper.Save"/>.
    /// </summary>
    public static class USMTBlankWordManager
    {
        /// <summary>Writes the message (type, date, text, object) to a .docx in the reports folder and returns its path.</summary>
        public static string PrintMessage(USMTInformationMessage message)
        {
            Body body = new Body();
            body.Append(Line("Информационное сообщение " + message.MessageType, true));
            body.Append(Line("Дата: " + (message.CreatedOn.HasValue ? message.CreatedOn.Value.ToString("dd.MM.yyyy HH:mm") : ""), false));
            body.Append(Line("Объект: " + message.USMTObject_Id, false));
            foreach (string line in (message.Text ?? "").Split('\n'))
            {
                body.Append(Line(line.TrimEnd('\r'), false));
            }
            return WordHelper.Save("Сообщение УСМТ", message.Id, body);
        }
    }
}
