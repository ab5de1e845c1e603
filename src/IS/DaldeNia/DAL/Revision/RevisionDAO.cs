/*
 * Lists a person's revisions by running raw SQL through the base class's Set, with the values
 * passed as {0} and {1} parameters rather than joined into the text.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Revision
{
    /// <summary>
    /// Rows of dbo.RevisionSet.
    /// </summary>
    public class RevisionDAO : GenericDAO<Core.Data.Revision>
    {
        public RevisionDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's scheduled (or unscheduled) revisions, newest first.</summary>
        public List<Core.Data.Revision> GetByPerson(long personId, bool isScheduled)
        {
            // Each call returns only one kind, so a person's full list takes two calls, and rows
            // with equal RevisionDate come back in no set order.
            return Set.SqlQuery("select * from dbo.RevisionSet where Person_Id = {0} and IsScheduled = {1} order by RevisionDate desc", personId, isScheduled);
        }
    }
}
