using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// Certificates of registration actions on attractions (operations of type 150 in dbo.OperationSet) with their fees.
    /// </summary>
    public class AttractionIssueReferenceOperationDAO : GenericDAO<AttractionIssueReferenceOperation>
    {
        public AttractionIssueReferenceOperationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>A new certificate, dated now.</summary>
        public override AttractionIssueReferenceOperation Create()
        {
            var item = base.Create();
            item.OperationDate = DateTime.Now;
            return item;
        }

        /// <summary>The certificate with the attraction's operation it was found by.</summary>
        public override AttractionIssueReferenceOperation GetById(long id)
        {
            var operation = base.GetById(id);
            if (operation?.AttractionOperation_Id != null && operation.AttractionOperation == null)
            {
                operation.AttractionOperation = new AttractionOperationDAO(_unitOfWork).GetById(operation.AttractionOperation_Id.Value);
            }
            return operation;
        }

        /// <summary>Saves the certificate, made by the signed-in inspector when it has none, then its new fees.</summary>
        public override void Save(AttractionIssueReferenceOperation item)
        {
            if (item.Inspector_Id == null)
            {
                item.Inspector_Id = Current.Inspector_Id;
                item.Inspectorate_Id = Current.Inspectorate_Id;
            }
            base.Save(item);
            foreach (var paidAction in item.PaidAction)
            {
                paidAction.Operation_Id = item.Id;
                _unitOfWork.DbSet<PaidAction>().Add(paidAction);
            }
            _unitOfWork.SaveChanges();
        }
    }
}
