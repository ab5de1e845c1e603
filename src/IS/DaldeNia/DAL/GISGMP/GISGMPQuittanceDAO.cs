/*
 * Adds to the GenericDAO operations one query that lists a person's GIS GMP quittances through the
 * inherited set of the shared unit of work.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.GISGMP
{
    /// <summary>
    /// Rows of dbo.GISGMPQuittanceSet.
    /// </summary>
    public class GISGMPQuittanceDAO : GenericDAO<GISGMPQuittance>
    {
        /// <summary>
        /// Only passes the unit of work on, so saves here write with the other DAOs on it.
        /// </summary>
        public GISGMPQuittanceDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<GISGMPQuittance> GetByPerson(long personId)
        {
            // Rows with a null QuittanceDate come first, as PostgreSQL puts nulls first when
            // sorting descending.
            return Set.SqlQuery("select * from dbo.GISGMPQuittanceSet where Person_Id = {0} order by QuittanceDate desc", personId);
        }
    }
}
