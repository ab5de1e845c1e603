using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>
    /// Rows of dbo.CarView.
    /// </summary>
    public class CarViewDAO : GenericDAO<CarView>
    {
        public CarViewDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<CarView> GetByPerson(long personId)
        {
            return Set.SqlQuery("select * from dbo.CarView where Person_Id = {0} order by RegistrationDate desc", personId);
        }
    }
}
