/*
 * Reads one person's admonishments from dbo.AdministrativeAdmonishmentSet through the unit of work
 * the DAO is built on.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.AdministrativeViolation
{
    /// <summary>
    /// Rows of dbo.AdministrativeAdmonishmentSet.
    /// </summary>
    public class AdministrativeAdmonishmentDAO : GenericDAO<AdministrativeAdmonishment>
    {
        public AdministrativeAdmonishmentDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<AdministrativeAdmonishment> GetByPerson(long personId)
        {
            // personId fills {0} as a parameter; under desc, PostgreSQL puts rows with a null
            // AdmonishmentDate first.
            return Set.SqlQuery("select * from dbo.AdministrativeAdmonishmentSet where Person_Id = {0} order by AdmonishmentDate desc", personId);
        }
    }
}
