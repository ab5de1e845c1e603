using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>
    /// Machines searched by the data of a USMT message.
    /// </summary>
    public class CarViewForUSMTDAO : GenericDAO<CarView>
    {
        public CarViewForUSMTDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Machines with the work (factory) number registered on the date (the machine list keeps no certificate numbers).
        /// </summary>
        public List<CarView> GetCarByWorkNumberOrSvr(string workNumber, string series, string number, DateTime date)
        {
            return Set.SqlQuery("select * from dbo.CarView where FactoryNumber = {0}"
                                + " and (RegistrationDate is null or RegistrationDate <= {1}) order by Id", workNumber, date);
        }
    }
}
