using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>
    /// Registration operations on machines (rows of dbo.OperationSet with Car_Id).
    /// </summary>
    public class CarOperationDAO : GenericDAO<CarOperation>
    {
        public CarOperationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>Takes back an operation that changed a machine's registration: deletes it at once.</summary>
        public void DeleteChangeOperation(CarOperation operation)
        {
            DeleteAndCommit(operation);
        }
    }
}
