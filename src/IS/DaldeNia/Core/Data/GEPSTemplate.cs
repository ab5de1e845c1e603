/*
 * Checks a portal message template. Error asks the indexer about TemplateText, so the whole-object
 * check and the per-field check give the same message.
 */
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A template of portal (GEPS) messages: text with parameters written as [Name].
    /// </summary>
    public class GEPSTemplate : DomainObject
    {
        public string Name { get; set; }

        public string TemplateText { get; set; }

        public override string Error
        {
            get { return this["TemplateText"]; }
        }

        public override string this[string columnName]
        {
            get
            {
                // Only TemplateText is checked. Text of spaces alone counts as missing, and any
                // other column name gets null.
                if (columnName == "TemplateText" && string.IsNullOrWhiteSpace(TemplateText))
                {
                    return "Не указан текст шаблона.";
                }
                return null;
            }
        }
    }
}
