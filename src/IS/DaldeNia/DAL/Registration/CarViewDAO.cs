using System;
using System.Collections;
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

        /// <summary>The row of the machine (dbo.CarSet) with this Id.</summary>
        public CarView GetByCarId(long carId)
        {
            return GetById(carId);
        }

        /// <summary>The stolen machines.</summary>
        public IList GetStealingRegisterCar()
        {
            return Set.SqlQuery("select * from dbo.CarView where IsStolen order by RegistrationNumber, Id");
        }

        /// <summary>The machines whose PSM or SVR is discarded.</summary>
        public IList GetStealingRegisterDiscardPsmSvrCar()
        {
            return Set.SqlQuery("select * from dbo.CarView where IsPsmSvrDiscarded order by RegistrationNumber, Id");
        }

        /// <summary>Machines with the work (factory) number (the search of a USMT message; the list keeps no certificates).</summary>
        public List<CarView> GetCarByWorkNumberAndSvr(long operationType, string workNumber, string series, string number)
        {
            return Set.SqlQuery("select * from dbo.CarView where FactoryNumber = {0} order by Id", workNumber);
        }

        /// <summary>As above, of the machines registered by the inspection date.</summary>
        public List<CarView> GetCarByWorkNumberAndSvr(long operationType, string workNumber, string series, string number, DateTime date, bool isShortFound)
        {
            return Set.SqlQuery("select * from dbo.CarView where FactoryNumber = {0} and (RegistrationDate is null or RegistrationDate <= {1}) order by Id",
                                workNumber, date);
        }

        /// <summary>The machines of the person (every version of it, by its number); with <paramref name="withDeregistered"/> also those no longer registered.</summary>
        public List<CarView> Get(long personNumber, bool withDeregistered)
        {
            return Set.SqlQuery("select c.* from dbo.CarView c join dbo.PersonSet p on p.Id = c.Person_Id where p.Number = {0} and ({1} or c.IsActive) order by c.Id",
                                personNumber, withDeregistered);
        }
    }
}
