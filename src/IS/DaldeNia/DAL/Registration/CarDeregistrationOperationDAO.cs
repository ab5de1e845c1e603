using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>
    /// Operations with a machine's registration card (deregistrations): rows of dbo.OperationSet.
    /// </summary>
    public class CarDeregistrationOperationDAO : GenericDAO<CarOperation>
    {
        public CarDeregistrationOperationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
