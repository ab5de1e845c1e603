using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>
    /// A checkup of a temporarily registered machine: a checkup operation that names no registered machine (Car_Id empty).
    /// </summary>
    public class CheckupTempRegistrationCarOperationDAO : GenericDAO<CarOperation>
    {
        public CheckupTempRegistrationCarOperationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The operation with this Id if it is such a checkup, else null.</summary>
        public override CarOperation GetById(long id)
        {
            return Set.SqlQuery("select * from dbo.OperationSet where Id = {0} and Car_Id is null", id).FirstOrDefault();
        }
    }
}
