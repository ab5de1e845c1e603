using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>
    /// Theory exams with a medical certificate. Their table comes with the medical certificate form (issue 11).
    /// </summary>
    public class MedicalCertificateOperationDAO : GenericDAO<MedicalCertificateOperation>
    {
        public MedicalCertificateOperationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Whether the operation has a medical certificate. None has in this build: the form that records one is not
        /// connected yet, so every operation is an ordinary one.
        /// </summary>
        public bool IsExists(long id)
        {
            return false;
        }
    }
}
