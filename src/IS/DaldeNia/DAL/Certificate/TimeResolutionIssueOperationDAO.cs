/*
 * Reads one person's time resolutions from dbo.TimeResolutionIssueOperationSet through the unit of
 * work the DAO is built on.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Certificate
{
    /// <summary>
    /// Rows of dbo.TimeResolutionIssueOperationSet.
    /// </summary>
    public class TimeResolutionIssueOperationDAO : GenericDAO<TimeResolutionIssueOperation>
    {
        public TimeResolutionIssueOperationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<TimeResolutionIssueOperation> GetByPerson(long personId)
        {
            // personId fills {0} as a parameter; under desc, PostgreSQL puts rows with a null
            // IssueDate first.
            return Set.SqlQuery("select * from dbo.TimeResolutionIssueOperationSet where Person_Id = {0} order by IssueDate desc", personId);
        }
    }
}
