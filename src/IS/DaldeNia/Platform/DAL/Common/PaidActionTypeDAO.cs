using System.Collections.Generic;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Kinds of fees with their prices (table dbo.PaidActionTypeSet).
    /// </summary>
    public class PaidActionTypeDAO : GenericDAO<PaidActionType>
    {
        public PaidActionTypeDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The active fees of an exam action.</summary>
        public List<PaidActionType> Get(long actionType_Id)
        {
            return Set.SqlQuery("select * from dbo.PaidActionTypeSet where ActionType_Id = {0} and IsActive order by Id", actionType_Id);
        }

        /// <summary>
        /// The fee of this Id followed by the other fees of its tariff (the same operation type).
        /// </summary>
        public List<PaidActionType> Get2(long id)
        {
            return Set.SqlQuery("select * from dbo.PaidActionTypeSet where Id = {0} or OperationType_Id = " +
                "(select OperationType_Id from dbo.PaidActionTypeSet where Id = {0}) order by Id <> {0}, Id", id);
        }

        /// <summary>The active fees seeded for a new operation of this type.</summary>
        public List<PaidActionType> GetByOperationTypeId(long operationType_Id)
        {
            return Set.SqlQuery("select * from dbo.PaidActionTypeSet where OperationType_Id = {0} and IsActive order by Id", operationType_Id);
        }
    }
}
