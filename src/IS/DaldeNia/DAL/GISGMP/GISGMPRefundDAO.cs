/*
 * Adds to the GenericDAO operations one query that lists a person's GIS GMP refunds through the
 * inherited set of the shared unit of work.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.GISGMP
{
    /// <summary>
    /// Rows of dbo.GISGMPRefundSet.
    /// </summary>
    public class GISGMPRefundDAO : GenericDAO<GISGMPRefund>
    {
        /// <summary>
        /// Only passes the unit of work on, so saves here write with the other DAOs on it.
        /// </summary>
        public GISGMPRefundDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<GISGMPRefund> GetByPerson(long personId)
        {
            // Rows with a null RefundDate come first, as PostgreSQL puts nulls first when sorting
            // descending.
            return Set.SqlQuery("select * from dbo.GISGMPRefundSet where Person_Id = {0} order by RefundDate desc", personId);
        }
    }
}
