using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// Certificates of registration actions on attractions.
    /// </summary>
    public class AttractionIssueReferenceOperationDAO : GenericDAO<AttractionIssueReferenceOperation>
    {
        public AttractionIssueReferenceOperationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
