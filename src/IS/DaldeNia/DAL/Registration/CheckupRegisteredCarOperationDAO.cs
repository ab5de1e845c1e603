using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>
    /// A checkup of a registered machine: a checkup operation that names the machine (Car_Id).
    /// </summary>
    public class CheckupRegisteredCarOperationDAO : GenericDAO<CarOperation>
    {
        public CheckupRegisteredCarOperationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The operation with this Id if it is such a checkup, else null.</summary>
        public override CarOperation GetById(long id)
        {
            return Set.SqlQuery("select * from dbo.OperationSet where Id = {0} and Car_Id is not null", id).FirstOrDefault();
        }
    }
}
