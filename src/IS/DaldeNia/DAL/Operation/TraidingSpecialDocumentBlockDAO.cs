using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.SpecialDocument;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>
    /// Blocks of blanks of the waybills (table dbo.TradingSpecialDocumentBlockSet).
    /// </summary>
    public class TraidingSpecialDocumentBlockDAO : GenericDAO<TradingSpecialDocumentBlock>
    {
        public TraidingSpecialDocumentBlockDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The block with its subtype.</summary>
        public override TradingSpecialDocumentBlock GetById(long id)
        {
            var block = base.GetById(id);
            if (block != null && block.Subtype_Id != null)
            {
                block.Subtype = new SubtypeDAO(_unitOfWork).GetById(block.Subtype_Id.Value);
            }
            return block;
        }

        /// <summary>
        /// A waybill with a stored block, other than block <paramref name="block_Id"/>, of this subtype and serie whose
        /// numbers meet <paramref name="startNumber"/>..<paramref name="endNumber"/>; null when there is none.
        /// </summary>
        public TradingOrganizationIssueWaybill GetOtherIssueReceiptInvoiceWaybill(string serie, int startNumber, int endNumber,
            long subtype_Id, long block_Id)
        {
            return _unitOfWork.ExecuteQuery<TradingOrganizationIssueWaybill>(
                "select o.* from dbo.OperationSet o join dbo.TradingSpecialDocumentBlockSet b on b.TradingOrganizationIssueWaybill_Id = o.Id " +
                "where b.Serie is not distinct from {0} and b.StartNumber <= {2} and b.EndNumber >= {1} and b.Subtype_Id = {3} " +
                "and b.Id <> {4} order by o.Id limit 1", serie, startNumber, endNumber, subtype_Id, block_Id).FirstOrDefault();
        }
    }
}
