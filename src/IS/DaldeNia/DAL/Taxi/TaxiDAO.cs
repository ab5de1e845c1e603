/*
 * Reads one person's taxi rows from dbo.TaxiSet through the base GenericDAO's Set, within the unit
 * of work handed to the constructor.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Taxi
{
    /// <summary>
    /// Rows of dbo.TaxiSet.
    /// </summary>
    public class TaxiDAO : GenericDAO<Core.Data.Taxi>
    {
        public TaxiDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<Core.Data.Taxi> GetByPerson(long personId)
        {
            // Only IssueDate orders the result, so rows issued on the same date come back in no
            // defined order.
            return Set.SqlQuery("select * from dbo.TaxiSet where Person_Id = {0} order by IssueDate desc", personId);
        }
    }
}
