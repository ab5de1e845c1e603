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

        /// <summary>Serie and numbers, as a choice shows the block.</summary>
        public string Caption
        {
            get { return Serie + " № " + StartNumber + "-" + EndNumber; }
        }

        /// <summary>
        /// One stock block is one row: blocks read by different units of work are equal by Id (the waybill's check
        /// of repeated blanks compares the blanks' blocks).
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as SpecialDocumentBlock;
            return other != null && (ReferenceEquals(this, other) || Id != 0 && Id == other.Id);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public static bool operator ==(SpecialDocumentBlock left, SpecialDocumentBlock right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(SpecialDocumentBlock left, SpecialDocumentBlock right)
        {
            return !Equals(left, right);
        }

        /// <summary>The blanks of the block (not a column).</summary>
        public List<SpecialDocument> SpecialDocument { get; } = new List<SpecialDocument>();
    }
}
