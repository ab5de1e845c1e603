/*
 * Reads one person's presentments from dbo.PresentmentSet through the unit of work the DAO is
 * built on.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.AdministrativeViolation
{
    /// <summary>
    /// Rows of dbo.PresentmentSet.
    /// </summary>
    public class PresentmentDAO : GenericDAO<Presentment>
    {
        public PresentmentDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<Presentment> GetByPerson(long personId)
        {
            // personId fills {0} as a parameter; under desc, PostgreSQL puts rows with a null
            // PresentmentDate first.
            return Set.SqlQuery("select * from dbo.PresentmentSet where Person_Id = {0} order by PresentmentDate desc", personId);
        }
    }
}
