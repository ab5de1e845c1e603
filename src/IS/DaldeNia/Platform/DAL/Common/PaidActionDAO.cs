using System.Collections.Generic;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Fees of operations (table dbo.PaidActionSet).
    /// </summary>
    public class PaidActionDAO : GenericDAO<PaidAction>
    {
        public PaidActionDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The stored fees of an operation.</summary>
        public List<PaidAction> Get(long operation_Id)
        {
            return Set.SqlQuery("select * from dbo.PaidActionSet where Operation_Id = {0} order by Id", operation_Id);
        }

        /// <summary>Takes the fee off its operation; the next save deletes its row.</summary>
        public override void Delete(PaidAction item)
        {
            item.Operation?.PaidAction.Remove(item);
            base.Delete(item);
        }

        /// <summary>Takes the fee off its operation as well as out of the unit of work.</summary>
        public override void DeleteFromLocal(PaidAction item)
        {
            if (item.Operation != null)
            {
                item.Operation.PaidAction.Remove(item);
            }
            base.DeleteFromLocal(item);
        }
    }
}
