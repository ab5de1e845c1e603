using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>
    /// Pledges of machines (rows of dbo.OperationSet) with their pledged machines (dbo.MortgagedCarSet, deleted with
    /// the pledge).
    /// </summary>
    public class MortgageOperationDAO : GenericDAO<MortgageOperation>
    {
        public MortgageOperationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The pledge with its pledged machines and their registration operations, or null.</summary>
        public override MortgageOperation GetById(long id)
        {
            MortgageOperation mortgage = base.GetById(id);
            if (mortgage != null && mortgage.MortgagedCar.Count == 0)
            {
                var carOperations = new CarOperationDAO(_unitOfWork);
                foreach (MortgagedCar car in _unitOfWork.DbSet<MortgagedCar>().SqlQuery("select * from dbo.MortgagedCarSet where MortgageOperation_Id = {0}", id))
                {
                    car.CarOperation = carOperations.GetById(car.CarOperation_Id.Value);
                    mortgage.MortgagedCar.Add(car);
                }
            }
            return mortgage;
        }
    }
}
