using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>
    /// Operations (table dbo.OperationSet) with their fees (dbo.PaidActionSet).
    /// </summary>
    public class OperationDAO : GenericDAO<Platform.Core.Data.Operation>
    {
        public OperationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Whether an operation that may also come from a portal statement may be made without one. This build keeps no
        /// such restriction (the operations themselves come with the operation forms), so it may.
        /// </summary>
        public bool CanCreateOperation()
        {
            return true;
        }

        /// <summary>The operation with its fees.</summary>
        public override Platform.Core.Data.Operation GetById(long id)
        {
            var operation = base.GetById(id);
            if (operation != null && operation.PaidAction.Count == 0)
            {
                foreach (var paidAction in new PaidActionDAO(_unitOfWork).Get(id))
                {
                    paidAction.Operation = operation;
                }
            }
            return operation;
        }

        public Platform.Core.Data.Operation GetByIdWithPaidAction(long id)
        {
            return GetById(id);
        }

        /// <summary>
        /// Saves the operation, made by the signed-in inspector when it has none, then its fees: those taken off it are
        /// deleted.
        /// </summary>
        public override void Save(Platform.Core.Data.Operation item)
        {
            if (item.Inspector_Id == null)
            {
                item.Inspector_Id = Current.Inspector_Id;
                item.Inspectorate_Id = Current.Inspectorate_Id;
            }
            base.Save(item);
            var paidActions = _unitOfWork.DbSet<PaidAction>();
            foreach (var stored in new PaidActionDAO(_unitOfWork).Get(item.Id).Where(x => !item.PaidAction.Contains(x)))
            {
                paidActions.Remove(stored);
            }
            foreach (var paidAction in item.PaidAction)
            {
                paidAction.Operation_Id = item.Id;
                paidActions.Add(paidAction);
            }
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Saves several operations (identical ones made at once) by the given inspector.
        /// </summary>
        public void Save(List<Platform.Core.Data.Operation> operations, long inspector_Id, bool isEdit, ref string message,
            long personNumber, long? paymentDocument_Id)
        {
            // The fees made with the copies wait in the unit of work until their operation has its Id.
            foreach (var paidAction in operations.SelectMany(x => x.PaidAction))
            {
                _unitOfWork.DbSet<PaidAction>().Local.Remove(paidAction);
            }
            foreach (var operation in operations)
            {
                operation.Inspector_Id = inspector_Id;
                operation.Inspectorate_Id = Current.Inspectorate_Id;
                Save(operation);
            }
        }
    }
}
