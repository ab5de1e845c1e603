/*
 * Holds one block of a waybill's blanks: the subtype, serie, first and last number, and the price
 * of a blank. Clone and CopyTo work as a pair: a block can be edited on a clone, and the clone's
 * values written back into the original with CopyTo, which leaves the original's Id untouched.
 */
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A block of blanks of a waybill (dbo.TradingSpecialDocumentBlockSet): the subtype, serie and number range issued,
    /// with the price of a blank.
    /// </summary>
    public class TradingSpecialDocumentBlock : DomainObject
    {
        public TradingSpecialDocumentBlock()
        {
        }

        /// <summary>
        /// Sets only the Subtype and waybill objects; Subtype_Id and
        /// TradingOrganizationIssueWaybill_Id stay null until something else fills them.
        /// </summary>
        public TradingSpecialDocumentBlock(string serie, int startNumber, int endNumber, decimal price, string note, Subtype subtype,
            TradingOrganizationIssueWaybill waybill)
        {
            Serie = serie;
            StartNumber = startNumber;
            EndNumber = endNumber;
            Price = price;
            Note = note;
            Subtype = subtype;
            TradingOrganizationIssueWaybill = waybill;
        }

        public long? TradingOrganizationIssueWaybill_Id { get; set; }
        public long? Subtype_Id { get; set; }
        public string Serie { get; set; }
        public int? StartNumber { get; set; }
        public int? EndNumber { get; set; }
        public decimal? Price { get; set; }
        public string Note { get; set; }

        public Subtype Subtype { get; set; }

        public TradingOrganizationIssueWaybill TradingOrganizationIssueWaybill { get; set; }

        /// <summary>A copy to edit, the Id kept.</summary>
        public TradingSpecialDocumentBlock Clone()
        {
            var copy = new TradingSpecialDocumentBlock();
            CopyTo(copy);
            // CopyTo skips the Id, so it is set here and the copy stands for the same row.
            copy.Id = Id;
            return copy;
        }

        /// <summary>Copies the values (not the Id) into another block.</summary>
        public void CopyTo(TradingSpecialDocumentBlock block)
        {
            block.TradingOrganizationIssueWaybill_Id = TradingOrganizationIssueWaybill_Id;
            block.Subtype_Id = Subtype_Id;
            block.Serie = Serie;
            block.StartNumber = StartNumber;
            block.EndNumber = EndNumber;
            block.Price = Price;
            block.Note = Note;
            // Subtype and the waybill are shared references, not copies: both blocks point at the
            // same objects afterwards.
            block.Subtype = Subtype;
            block.TradingOrganizationIssueWaybill = TradingOrganizationIssueWaybill;
        }
    }
}
