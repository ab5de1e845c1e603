using System.Collections.Generic;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A block of blanks in stock (dbo.SpecialDocumentBlockSet): subtype, serie, number range and price of a blank,
    /// held by an inspectorate; its blanks are rows of dbo.SpecialDocumentSet.
    /// </summary>
    public class SpecialDocumentBlock : DomainObject
    {
        public long? Subtype_Id { get; set; }
        public long? Inspectorate_Id { get; set; }
        public string Serie { get; set; }
        public int? StartNumber { get; set; }
        public int? EndNumber { get; set; }
        public decimal? Price { get; set; }

        public Subtype Subtype { get; set; }

        /// <summary>The blanks of the block (not a column).</summary>
        public List<SpecialDocument> SpecialDocument { get; } = new List<SpecialDocument>();
    }
}
