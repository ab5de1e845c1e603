/*
 * Holds a submitted document type's name and checks that it is given, with Error and the indexer
 * sharing one check.
 */
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A type of document a person submits (reference list).
    /// </summary>
    public class SubmittedDocumentType : DomainObject
    {
        public string Name { get; set; }

        public override string Error
        {
            // Asks the indexer for Name, so a blank name gives the message and otherwise null.
            get { return this["Name"]; }
        }

        public override string this[string columnName]
        {
            get
            {
                if (columnName == "Name" && string.IsNullOrWhiteSpace(Name))
                {
                    return "Не указано наименование типа документа.";
                }
                // Any other column name, null included, gets null.
                return null;
            }
        }
    }
}
