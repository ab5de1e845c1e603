using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>
    /// Operations (table dbo.OperationSet).
    /// </summary>
    public class OperationDAO : GenericDAO<Platform.Core.Data.Operation>
    {
        public OperationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Whether an operation that may also come from a portal statement may be made without one. This build keeps no
        /// such restriction (the operations themselves come with the operation forms), so it may.
        /// </summary>
        public bool CanCreateOperation()
        {
            return true;
        }
    }
}
