using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>
    /// Waybills of blanks issued to manufacturers and trading organisations: operations of types 151-154 with their
    /// blocks, booked blanks and fees. Saving a waybill gives each booked blank the state "issued" (916001) of the waybill.
    /// </summary>
    public class TradingOrganizationIssueWaybillDAO : GenericDAO<TradingOrganizationIssueWaybill>
    {
        private const string Waybills = "select * from dbo.OperationSet where OperationType_Id between 151 and 154";

        public TradingOrganizationIssueWaybillDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>All waybills, the newest first (without their blocks).</summary>
        public override List<TradingOrganizationIssueWaybill> GetAll()
        {
            return Set.SqlQuery(Waybills + " order by OperationDate desc, Id desc");
        }

        /// <summary>The waybill without its blocks of blanks.</summary>
        public TradingOrganizationIssueWaybill GetByIdWithoutItems(long id)
        {
            return base.GetById(id);
        }

        /// <summary>A new waybill of today.</summary>
        public override TradingOrganizationIssueWaybill Create()
        {
            var item = base.Create();
            item.OperationDate = DateTime.Today;
            return item;
        }

        /// <summary>The waybill with its blocks (and their subtypes), booked blanks (with their stock blocks) and fees.</summary>
        public override TradingOrganizationIssueWaybill GetById(long id)
        {
            var item = base.GetById(id);
            if (item == null || item.TradingSpecialDocumentBlock.Count + item.OperationSpecialDocument.Count + item.PaidAction.Count > 0)
            {
                return item;
            }
            var subtypes = new SubtypeDAO(_unitOfWork);
            foreach (var block in _unitOfWork.DbSet<TradingSpecialDocumentBlock>().SqlQuery(
                "select * from dbo.TradingSpecialDocumentBlockSet where TradingOrganizationIssueWaybill_Id = {0} order by Id", id))
            {
                block.Subtype = subtypes.GetById(block.Subtype_Id.Value);
                block.TradingOrganizationIssueWaybill = item;
                item.TradingSpecialDocumentBlock.Add(block);
            }
            const string booked = " in (select SpecialDocument_Id from dbo.OperationSpecialDocumentSet where Operation_Id = {0})";
            var stock = _unitOfWork.DbSet<SpecialDocumentBlock>().SqlQuery("select * from dbo.SpecialDocumentBlockSet where Id in " +
                "(select SpecialDocumentBlock_Id from dbo.SpecialDocumentSet where Id" + booked + ")", id);
            var documents = _unitOfWork.DbSet<Platform.Core.Data.SpecialDocument>()
                .SqlQuery("select * from dbo.SpecialDocumentSet where Id" + booked, id).ToDictionary(x => x.Id);
            foreach (var document in documents.Values)
            {
                document.SpecialDocumentBlock = stock.Single(x => x.Id == document.SpecialDocumentBlock_Id);
            }
            foreach (var booking in _unitOfWork.DbSet<OperationSpecialDocument>().SqlQuery(
                "select * from dbo.OperationSpecialDocumentSet where Operation_Id = {0} order by Id", id))
            {
                booking.SpecialDocument = documents[booking.SpecialDocument_Id.Value];
                item.OperationSpecialDocument.Add(booking);
            }
            var types = new PaidActionTypeDAO(_unitOfWork);
            foreach (var paidAction in new PaidActionDAO(_unitOfWork).Get(id))
            {
                paidAction.InternalPaidActionType = types.GetById(paidAction.PaidActionType_Id.Value);
                paidAction.Operation = item;
            }
            return item;
        }

        /// <summary>
        /// Saves the waybill made by the inspector with its blocks, booked blanks and fees (those taken off it are deleted)
        /// and marks its blanks issued. A failure comes back in <paramref name="error"/>. The payment arguments belong to
        /// the payment module, which is not in this build.
        /// </summary>
        public void Save(TradingOrganizationIssueWaybill item, long inspector_Id, bool isUpdate, ref string error, long personNumber,
            long? paymentDocument_Id, long? charge_Id, long? oldCharge_Id, bool withCharge)
        {
            try
            {
                item.Inspector_Id = inspector_Id;
                item.Inspectorate_Id = item.Inspectorate_Id ?? Current.Inspectorate_Id;
                Set.Add(item);
                _unitOfWork.SaveChanges();
                foreach (var block in item.TradingSpecialDocumentBlock)
                {
                    block.TradingOrganizationIssueWaybill_Id = item.Id;
                    block.Subtype_Id = block.Subtype.Id;
                }
                foreach (var booking in item.OperationSpecialDocument)
                {
                    booking.Operation_Id = item.Id;
                    booking.SpecialDocument_Id = booking.SpecialDocument.Id;
                }
                item.PaidAction.ForEach(x => x.Operation_Id = item.Id);
                Sync(item.TradingSpecialDocumentBlock, "TradingSpecialDocumentBlockSet where TradingOrganizationIssueWaybill_Id", item.Id);
                Sync(item.OperationSpecialDocument, "OperationSpecialDocumentSet where Operation_Id", item.Id);
                Sync(item.PaidAction, "PaidActionSet where Operation_Id", item.Id);
                _unitOfWork.SaveChanges();
                _unitOfWork.ExecuteCommand("delete from dbo.SpecialDocumentStateSet where Operation_Id = {0}; " +
                    "insert into dbo.SpecialDocumentStateSet (SpecialDocument_Id, SpecialDocumentStateType_Id, Inspector_Id, Operation_Id, ChangeDate) " +
                    "select SpecialDocument_Id, 916001, {1}, Operation_Id, now() from dbo.OperationSpecialDocumentSet where Operation_Id = {0}",
                    item.Id, inspector_Id);
            }
            catch (Exception ex)
            {
                error = "Невозможно сохранить накладную: " + ex.Message;
            }
        }

        /// <summary>
        /// Takes a block off the waybill with the blanks it booked (one booking a number, so a block overlapping it keeps
        /// its own) and a fee of each of the waybill's kinds a blank; the waybill's save deletes their rows.
        /// </summary>
        public void DeleteBlock(TradingSpecialDocumentBlock block, TradingOrganizationIssueWaybill waybill)
        {
            waybill.TradingSpecialDocumentBlock.Remove(block);
            var kinds = new PaidActionTypeDAO(_unitOfWork).GetByOperationTypeId(waybill.OperationType_Id.Value);
            foreach (var booking in waybill.OperationSpecialDocument.Where(x => x.SpecialDocument.SpecialDocumentBlock.Serie == block.Serie
                && x.SpecialDocument.Number >= block.StartNumber && x.SpecialDocument.Number <= block.EndNumber)
                .GroupBy(x => x.SpecialDocument.Number).Select(x => x.Last()).ToList())
            {
                waybill.OperationSpecialDocument.Remove(booking);
                foreach (var kind in kinds)
                {
                    waybill.PaidAction.Remove(waybill.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == kind.Id));
                }
            }
        }

        /// <summary>Makes the rows of the waybill's children in the table those of the list: adds new ones, deletes the others.</summary>
        private void Sync<T>(IEnumerable<T> items, string tableAndKey, long id) where T : DomainObject, new()
        {
            var set = _unitOfWork.DbSet<T>();
            foreach (var stored in set.SqlQuery("select * from dbo." + tableAndKey + " = {0}", id).Where(x => !items.Contains(x)).ToList())
            {
                set.Remove(stored);
            }
            foreach (var item in items)
            {
                set.Add(item);
            }
        }
    }
}
