/*
 * Adds to the GenericDAO operations one query that lists a person's GIS GMP charges through the
 * inherited set of the shared unit of work.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.GISGMP
{
    /// <summary>
    /// Rows of dbo.GISGMPChargeSet.
    /// </summary>
    public class GISGMPChargeDAO : GenericDAO<GISGMPCharge>
    {
        /// <summary>
        /// Only passes the unit of work on, so saves here write with the other DAOs on it.
        /// </summary>
        public GISGMPChargeDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<GISGMPCharge> GetByPerson(long personId)
        {
            // Rows with a null ChargeDate come first, as PostgreSQL puts nulls first when sorting
            // descending.
            return Set.SqlQuery("select * from dbo.GISGMPChargeSet where Person_Id = {0} order by ChargeDate desc", personId);
        }
    }
}
