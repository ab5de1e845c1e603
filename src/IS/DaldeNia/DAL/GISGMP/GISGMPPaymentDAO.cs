/*
 * Adds to the GenericDAO operations one query that lists a person's GIS GMP payments through the
 * inherited set of the shared unit of work.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.GISGMP
{
    /// <summary>
    /// Rows of dbo.GISGMPPaymentSet.
    /// </summary>
    public class GISGMPPaymentDAO : GenericDAO<GISGMPPayment>
    {
        /// <summary>
        /// Only passes the unit of work on, so saves here write with the other DAOs on it.
        /// </summary>
        public GISGMPPaymentDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<GISGMPPayment> GetByPerson(long personId)
        {
            // Rows with a null PaymentDate come first, as PostgreSQL puts nulls first when sorting
            // descending.
            return Set.SqlQuery("select * from dbo.GISGMPPaymentSet where Person_Id = {0} order by PaymentDate desc", personId);
        }
    }
}
