/*
 * Serves identity document types only through inherited GenericDAO members and adds no queries or
 * state of its own.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>
    /// Types of identity documents.
    /// </summary>
    public class IdentityDocumentTypeDAO : GenericDAO<IdentityDocumentType>
    {
        public IdentityDocumentTypeDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
