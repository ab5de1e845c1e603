using System.Linq;
using System.Xml.Linq;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Reads the USMT exchange messages.
    /// </summary>
    public class USMTQueryInfo
    {
        /// <summary>
        /// Reads the text (element ResponseText) and the object id (element ObjectId) of an incoming message;
        /// what the message lacks is left as it was.
        /// </summary>
        public void ResponseTextInformationMessage(string xml, ref string responseText, ref long? objectId)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return;
            }
            XDocument document = XDocument.Parse(xml);
            XElement text = document.Descendants().FirstOrDefault(x => x.Name.LocalName == "ResponseText");
            XElement id = document.Descendants().FirstOrDefault(x => x.Name.LocalName == "ObjectId");
            if (text != null)
            {
                responseText = text.Value;
            }
            long value;
            if (id != null && long.TryParse(id.Value.Trim(), out value))
            {
                objectId = value;
            }
        }
    }
}
