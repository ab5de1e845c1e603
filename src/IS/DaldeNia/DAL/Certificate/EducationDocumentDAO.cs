/*
 * Reads one person's education documents from dbo.EducationDocumentSet through the unit of work
 * the DAO is built on.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Certificate
{
    /// <summary>
    /// Rows of dbo.EducationDocumentSet.
    /// </summary>
    public class EducationDocumentDAO : GenericDAO<EducationDocument>
    {
        public EducationDocumentDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<EducationDocument> GetByPerson(long personId)
        {
            // personId fills {0} as a parameter; under desc, PostgreSQL puts rows with a null
            // IssueDate first.
            return Set.SqlQuery("select * from dbo.EducationDocumentSet where Person_Id = {0} order by IssueDate desc", personId);
        }
    }
}
