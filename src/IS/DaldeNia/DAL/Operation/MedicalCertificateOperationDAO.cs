using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>
    /// Theory exams with a medical certificate. They are operations (dbo.OperationSet, see
    /// <see cref="MedicalCertificateOperation"/>), so they are read, saved and deleted with their fees through
    /// <see cref="OperationDAO"/>.
    /// </summary>
    public class MedicalCertificateOperationDAO : GenericDAO<MedicalCertificateOperation>
    {
        public MedicalCertificateOperationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        private OperationDAO Operations
        {
            get { return new OperationDAO(_unitOfWork); }
        }

        /// <summary>The operation with its fees, or null when it is not one with a medical certificate.</summary>
        public override MedicalCertificateOperation GetById(long id)
        {
            return Operations.GetById(id) as MedicalCertificateOperation;
        }

        /// <summary>A new operation; the save adds it to the operations.</summary>
        public override MedicalCertificateOperation Create()
        {
            return new MedicalCertificateOperation();
        }

        /// <summary>Whether the operation has a medical certificate.</summary>
        public bool IsExists(long id)
        {
            return GetById(id) != null;
        }

        /// <summary>
        /// Saves the operation (a new one as made by <paramref name="inspector_Id"/>) with its fees. The payment document
        /// and the charges belong to the payment module, which is not in this build: the operation is saved without them
        /// and nothing is reported in <paramref name="personHistory"/>; the last flag is not used either.
        /// </summary>
        public void Save(MedicalCertificateOperation item, long inspector_Id, bool isEdit, ref string personHistory, long personNumber,
            long? paymentDocument_Id, long? charge_Id, long? oldCharge_Id, bool withPaidActions)
        {
            if (!isEdit && item.Id == 0)
            {
                item.Inspector_Id = inspector_Id;
                item.Inspectorate_Id = Current.Inspectorate_Id;
            }
            Operations.Save(item);
        }

        public override void DeleteAndCommit(long id)
        {
            Operations.DeleteAndCommit(id);
        }
    }
}
