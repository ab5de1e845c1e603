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

        /// <summary>Deletes the deregistration; its machine is registered again.</summary>
        public override void DeleteAndCommit(long id)
        {
            CarOperation operation = GetById(id);
            base.DeleteAndCommit(id);
            _unitOfWork.ExecuteCommand("update dbo.CarSet set IsActive = true where Id = {0}", operation.Car_Id);
        }
    }
}
