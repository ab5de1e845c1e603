using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>
    /// Blanks booked by operations (table dbo.OperationSpecialDocumentSet).
    /// </summary>
    public class OperationSpecialDocumentDAO : GenericDAO<OperationSpecialDocument>
    {
        public OperationSpecialDocumentDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>Takes the blank off its waybill; the waybill's save deletes its row.</summary>
        public override void Delete(OperationSpecialDocument item)
        {
            item.Operation?.OperationSpecialDocument.Remove(item);
            base.Delete(item);
        }

        /// <summary>Takes the blank off its waybill as well as out of the unit of work.</summary>
        public override void DeleteFromLocal(OperationSpecialDocument item)
        {
            item.Operation?.OperationSpecialDocument.Remove(item);
            base.DeleteFromLocal(item);
        }
    }
}
