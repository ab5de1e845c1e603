using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.AdministrativeViolation
{
    /// <summary>
    /// Rows of dbo.AdministrativeViolationView.
    /// </summary>
    public class AdministrativeViolationViewDAO : GenericDAO<AdministrativeViolationView>
    {
        public AdministrativeViolationViewDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<AdministrativeViolationView> GetByPerson(long personId)
        {
            return Set.SqlQuery("select * from dbo.AdministrativeViolationView where Person_Id = {0} order by ViolationDate desc", personId);
        }

        /// <summary>The unpaid violations of all versions of the person with this number.</summary>
        public List<AdministrativeViolationView> GetUnpaidByPersonNumber(long number)
        {
            return Set.SqlQuery("select v.* from dbo.AdministrativeViolationView v join dbo.PersonSet p on p.Id = v.Person_Id "
                                + "where p.Number = {0} and not v.IsPaid order by v.ViolationDate desc", number);
        }
    }
}
