/*
 * Gives deregistration notices the generic data access of its base class over a unit of work, and
 * adds no queries or rules of its own.
 */
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>
    /// Deregistration notices (dbo.USMTCarDeregistrationOperationSet).
    /// </summary>
    public class USMTCarDeregistrationOperationDAO : GenericDAO<USMTCarDeregistrationOperation>
    {
        public USMTCarDeregistrationOperationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
