using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>
    /// Types of submitted documents (table dbo.SubmittedDocumentTypeSet).
    /// </summary>
    public class SubmittedDocumentTypeDAO : GenericDAO<SubmittedDocumentType>
    {
        public SubmittedDocumentTypeDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
