using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.SpecialDocument
{
    /// <summary>
    /// Subtypes (forms) of the special document types (table dbo.SubtypeSet).
    /// </summary>
    public class SubtypeDAO : GenericDAO<Subtype>
    {
        public SubtypeDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The first form of the type that is now issued; null when there is none.</summary>
        public Subtype GetFirstIsAllowIssue(long specialDocumentType_Id)
        {
            return Set.SqlQuery("select * from dbo.SubtypeSet where SpecialDocumentType_Id = {0} and IsAllowIssue order by Id",
                specialDocumentType_Id).FirstOrDefault();
        }
    }
}
