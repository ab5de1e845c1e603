using System.Collections.Generic;
using System.Linq;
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

        /// <summary>
        /// The newest certificate still valid (no end date or one not passed) of any version of the person with this
        /// number; only main (not temporary) ones when <paramref name="isMain"/>. Null when there is none.
        /// </summary>
        public CommonCertificateOperation GetActiveCertificate(long personNumber, bool isMain)
        {
            return Set.SqlQuery("select c.* from dbo.CommonCertificateOperationSet c join dbo.PersonSet p on p.Id = c.Person_Id "
                + "where p.Number = {0} and (c.ValidDate is null or c.ValidDate >= current_date) and not (c.IsTemp and {1}) "
                + "order by c.IssueDate desc nulls last, c.Id desc limit 1", personNumber, isMain).FirstOrDefault();
        }
    }
}
