using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Certificate
{
    /// <summary>
    /// Rows of dbo.CommonCertificateOperationSet.
    /// </summary>
    public class CommonCertificateOperationDAO : GenericDAO<CommonCertificateOperation>
    {
        public CommonCertificateOperationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<CommonCertificateOperation> GetByPerson(long personId)
        {
            return Set.SqlQuery("select * from dbo.CommonCertificateOperationSet where Person_Id = {0} order by IssueDate desc", personId);
        }
    }
}
