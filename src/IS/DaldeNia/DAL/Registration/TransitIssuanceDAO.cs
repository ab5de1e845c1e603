/*
 * Lists one person's transit issuance rows from dbo.TransitIssuanceSet by raw SQL on the unit of
 * work given to the constructor.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>
    /// Rows of dbo.TransitIssuanceSet.
    /// </summary>
    public class TransitIssuanceDAO : GenericDAO<TransitIssuance>
    {
        public TransitIssuanceDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<TransitIssuance> GetByPerson(long personId)
        {
            // The filter and the IssueDate ordering happen in SQL, so callers receive rows already
            // sorted.
            return Set.SqlQuery("select * from dbo.TransitIssuanceSet where Person_Id = {0} order by IssueDate desc", personId);
        }
    }
}
