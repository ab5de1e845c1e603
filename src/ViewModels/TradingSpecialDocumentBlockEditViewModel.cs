/*
 * Edits one block of consecutive special-document numbers issued to a trading organization on an
 * issue waybill, and keeps the waybill's per-number operation records and paid actions in step
 * with the block's range. The constructor picks the subtype from the waybill's operation type and
 * loads the stock blocks to choose from. For an update it snapshots the original range and
 * preselects the stock block that contains it. Save checks the range, calls AddSpecialDocument for
 * numbers entering the range and DeleteFromModel for numbers leaving it, then writes the edited
 * clone back. Cancel either discards a new model or restores the snapshot's numbers and note.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    /// <summary>
    /// ReloadAndFill stores a clone in Model, so edits to an existing block reach SourceBlock only
    /// when Save copies them back.
    /// </summary>
    public class TradingSpecialDocumentBlockEditViewModel :
        AbstractEditViewModel<Core.Data.TradingSpecialDocumentBlock, TraidingSpecialDocumentBlockDAO, IEditView>
    {
        /// <summary>
        /// The block instance passed in, kept apart from Model so an update save can copy the
        /// edited values into it.
        /// </summary>
        private TradingSpecialDocumentBlock SourceBlock { get; set; }
        /// <summary>
        /// Waybill whose OperationSpecialDocument and PaidAction collections change as numbers
        /// enter or leave the block; its operation type decides the subtype.
        /// </summary>
        private TradingOrganizationIssueWaybill _tradingOrganizationIssueWaybill;
        /// <summary>
        /// Snapshot of the block's serie, range, price, note and subtype, set only when editing an
        /// existing block; the update paths read it as the range before editing.
        /// </summary>
        private TradingSpecialDocumentBlock _oldBlock;

        public TradingSpecialDocumentBlockEditViewModel(ExecuteType executeType, Core.Data.TradingSpecialDocumentBlock item, Object[] properties,
            IEditView view, TradingOrganizationIssueWaybill tradingOrganizationIssueWaybill, ValidationViewModel viewModel)
            : base(executeType, item, view,viewModel)
        {
            SourceBlock = item;
            _tradingOrganizationIssueWaybill = tradingOrganizationIssueWaybill;
            // Starts empty, so the view still has a collection when the waybill's operation type
            // matches none of the branches below.
            SpecilaDocumentBlockCollection = new RangeListCollectionView(new List<SpecialDocumentBlock>());
            // All subtypes, listed by Name in ascending order.
            SubTypeCollection = new RangeListCollectionView(GetDAO<SubtypeDAO>().GetAll());
            SubTypeCollection.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
            // Each branch sets the model's subtype for the waybill's operation type and fills the
            // block list from the DAO, passing that subtype, the model's current numbers and
            // serie, and the current inspectorate.
            if (_tradingOrganizationIssueWaybill.OperationType_Id == PlatformOperationTypeConsts.GavePSMBlankToTraindingOrganization)
            {
                //Всегда для ПСМ serie с CurrentInspectorate_Id
                Model.Subtype = GetDAO<SubtypeDAO>().GetFirstIsAllowIssue(PlatformSpecialDocumentTypeConsts.Psm);
                CollectionHelper.Refresh(SpecilaDocumentBlockCollection,
                                       GetDAO<SpecialDocumentBlockDAO>().
                                           GetBlockForGaveTradingOrganization(Model.Subtype.Id, Model.StartNumber, Model.EndNumber,
                                           Model.Serie, Current.Inspectorate_Id, null)
                                       );
                
                
            }
            else if (_tradingOrganizationIssueWaybill.OperationType_Id == PlatformOperationTypeConsts.GavePSMEACBlankToTraindingOrganization)
            {
                // This branch fetches its subtype by a fixed id instead of by the first one
                // allowed for issue.
                Model.Subtype = GetDAO<SubtypeDAO>().GetById(59);
                CollectionHelper.Refresh(SpecilaDocumentBlockCollection,
                                       GetDAO<SpecialDocumentBlockDAO>().
                                           GetBlockForGaveTradingOrganization(Model.Subtype.Id, Model.StartNumber, Model.EndNumber,
                                           Model.Serie, Current.Inspectorate_Id, null)
                                       );
               

            }
            else if (_tradingOrganizationIssueWaybill.OperationType_Id == PlatformOperationTypeConsts.GaveHelpAccountBlankToTraindingOrganization)
            {
                Model.Subtype = GetDAO<SubtypeDAO>().GetFirstIsAllowIssue(PlatformSpecialDocumentTypeConsts.CertificateAccoutn);
                CollectionHelper.Refresh(SpecilaDocumentBlockCollection,
                                       GetDAO<SpecialDocumentBlockDAO>().
                                           GetBlockForGaveTradingOrganization(Model.Subtype.Id, Model.StartNumber, Model.EndNumber,
                                           Model.Serie, Current.Inspectorate_Id, null)
                                       );

            }
            else if (_tradingOrganizationIssueWaybill.OperationType_Id == PlatformOperationTypeConsts.GaveTransitBlankToTraindingOrganization)
            {
                Model.Subtype = GetDAO<SubtypeDAO>().GetFirstIsAllowIssue(PlatformSpecialDocumentTypeConsts.Transit);
                CollectionHelper.Refresh(SpecilaDocumentBlockCollection,
                                       GetDAO<SpecialDocumentBlockDAO>().
                                           GetBlockForGaveTradingOrganization(Model.Subtype.Id, Model.StartNumber, Model.EndNumber,
                                           Model.Serie, Current.Inspectorate_Id, null)
                                       );

            }
                
            
            // For an existing block, remember its values and preselect the stock block it came
            // from.
            if (executeType == ExecuteType.Update)
            {
                // .Value on StartNumber, EndNumber and Price throws if the edited block lacks any
                // of them.
                _oldBlock = new TradingSpecialDocumentBlock(item.Serie, item.StartNumber.Value, item.EndNumber.Value, item.Price.Value, 
                                                            item.Note,item.Subtype, null);
                // The first stock block with the same subtype and serie whose range covers the
                // edited range becomes current; e.g. a stock block 1–500 covers an edited range
                // 100–200.
                foreach (SpecialDocumentBlock sdb in SpecilaDocumentBlockCollection)
                {
                    if (sdb.Subtype.Id == item.Subtype.Id)
                    {
                        if (sdb.StartNumber <= item.StartNumber && item.EndNumber <= sdb.EndNumber && sdb.Serie==item.Serie )
                        {
                            // Moves to the source collection's item with the same Id, then stops
                            // searching.
                            SpecilaDocumentBlockCollection.MoveCurrentTo(
                                SpecilaDocumentBlockCollection.SourceCollection.OfType<DomainObject>().
                                    FirstOrDefault(x => x.Id == sdb.Id));
                            break;
                        }
                    }
                }
                SelectedBlock = SpecilaDocumentBlockCollection.CurrentItem as SpecialDocumentBlock;
            }
        }

        /// <summary>
        /// Takes a new block (Id 0) as given or reloads an existing one from the client, then keeps
        /// a clone as the model so edits leave the loaded object untouched until saved.
        /// </summary>
        protected override void ReloadAndFill(Core.Data.TradingSpecialDocumentBlock item)
        {
            Trace.Assert(item != null, "На сервере не найдена запрошенная запись.");
            Model = item.Id == 0 ? item : Client.GetById(item.Id);
            Model = Model.Clone();
            
        }
        private SpecialDocumentBlock _selectedBlock;
        /// <summary>
        /// Stock block that the entered range must fit inside; Save and AddSpecialDocument read it.
        /// </summary>
        public SpecialDocumentBlock SelectedBlock
        {
            get
            {
                return _selectedBlock;
            }
            set
            {
                _selectedBlock = value;
                OnPropertyChanged(() => SelectedBlock);
            }
        }
        public RangeListCollectionView SubTypeCollection { get; set; }
        public RangeListCollectionView SpecilaDocumentBlockCollection { get; set; }

        

        /// <summary>
        /// Adds an operation record, plus its paid actions, for each free number from begin to end
        /// inclusive. It returns true when some number was unavailable, and in that case removes
        /// everything this call added.
        /// </summary>
        private bool AddSpecialDocument(int begin, int end)
        {
            bool IsAdditionalDocucmentAlloted = false;
            int count = 0;
            var addedDocuments = new List<OperationSpecialDocument>();
            // Snapshot of the paid actions before this call, used during rollback to tell the new
            // ones apart.
            var existingPaidActions = _tradingOrganizationIssueWaybill.PaidAction.ToList();
            if (SelectedBlock == null)
            {
                _view.ShowMessage("На складе отсутствуют бланки данного типа", MessageBoxButton.OK, MessageBoxImage.Hand);
                return  false;
            }
            // Reloads the block by id to read its current documents.
            var block = GetDAO<SpecialDocumentBlockDAO>().GetById(SelectedBlock.Id);
                List<Platform.Core.Data.SpecialDocument> blockDocuments = block.SpecialDocument.ToList();
            // Holds the first and last unavailable number; -1 marks that none was found yet.
            List<int> unavailableRange = new List<int>() { -1, -1 };
           
           
            for (int i = begin; i <= end; i++)
            
            {
                // SingleOrDefault throws InvalidOperationException when two documents in the block
                // match the same number; the catch below swallows it, so that number is neither
                // added nor reported as unavailable.
                try
                {
                    // A number is free when the latest state of its document (newest ChangeDate,
                    // ties broken by highest state type Level) belongs to an inspector of the
                    // current inspectorate. That state must have type 1 for the main inspectorate,
                    // or type 2 otherwise.
                    Platform.Core.Data.SpecialDocument freeDocument = blockDocuments.SingleOrDefault(x =>
                                                                   {
                                                                       return x.Number == i && x.SpecialDocumentState.FirstOrDefault(e => e.Id == x.SpecialDocumentState.OrderByDescending(u => u.ChangeDate).ThenByDescending(a => a.SpecialDocumentStateType.Level).FirstOrDefault().Id && e.Inspector.Inspectorate_Id == Current.Inspectorate_Id && (e.SpecialDocumentStateType_Id == 2 && !Current.IsMain || e.SpecialDocumentStateType_Id == 1 && Current.IsMain)) != null;
                                                                   }
                                       );

                if (freeDocument != null)
                {

                    // The record takes its document type from the model's subtype.
                    OperationSpecialDocument opSpecDoc = new OperationSpecialDocument()
                                                         {
                                                             SpecialDocumentType_Id =
                                                                 Model.Subtype.SpecialDocumentType_Id
                                                         };
                    // Each paid action type tied to the waybill's operation type is added once per
                    // issued number through the parent view model, and count tracks them for
                    // rollback; e.g. two types and three free numbers give count 6.
                    var paidActionTypes =
                        GetDAO<PaidActionTypeDAO>().GetByOperationTypeId(_tradingOrganizationIssueWaybill.OperationType_Id.Value);
                    if (paidActionTypes.Count > 0)
                    {
                        foreach (PaidActionType paidActionType in paidActionTypes)
                        {
                            (_parentViewModel as IAbstractOperationEditViewModel).AddPaidAction(_tradingOrganizationIssueWaybill, new PaidAction()
                                                                                                                                   {
                                                                                                                                       Price = paidActionType.Price,
                                                                                                                                       PaidActionType_Id =
                                                                                                                                           paidActionType.Id,
                                                                                                                                           KBK=paidActionType.KBK
                                                                                                                                   },false);
                            count++;
                        }
                    }




                    // Added to the waybill at once and remembered in addedDocuments, so a failure
                    // can undo it.
                    opSpecDoc.SpecialDocument = freeDocument;
                    _tradingOrganizationIssueWaybill.OperationSpecialDocument.Add(opSpecDoc);
                    addedDocuments.Add((opSpecDoc));
                   
                }
                else
                {
                    // The first unavailable number sets the start once; each later one moves the
                    // end.
                    if (unavailableRange[0] < 0)
                    {
                        unavailableRange[0] = i;
                    }
                    unavailableRange[1] = i;
                    IsAdditionalDocucmentAlloted = true;
                }
             }
                catch (InvalidOperationException)
                { 
                    
                }
            }
            // Rolls back all additions of this call when any number was unavailable.
            if (IsAdditionalDocucmentAlloted)
            {
                // The message spans the first to the last unavailable number; with 10 and 12
                // unavailable and 11 free, it reports 10 to 12.
                _view.ShowMessage(string.Format(@"Бланки из диапазона с {0} до {1}  уже выданы,списаны или испорчены!", unavailableRange[0], unavailableRange[1]),
                                  MessageBoxButton.OK, MessageBoxImage.Hand);
                // Each pass removes the first paid action missing from the snapshot, so count new
                // ones are removed whatever their order.
                for (int i = 0; i < count; i++)
                {
                    _tradingOrganizationIssueWaybill.PaidAction.Remove(
                        _tradingOrganizationIssueWaybill.PaidAction.First(x => !existingPaidActions.Contains(x)));
                }
                foreach (var addedDocument in addedDocuments)
                {
                    _tradingOrganizationIssueWaybill.OperationSpecialDocument.Remove(addedDocument);
                }
            }

            // True means failure, and callers use the result as their error flag.
            return IsAdditionalDocucmentAlloted;
        }
        /// <summary>
        /// Create drops the never-saved model from the client's local store, while Update restores
        /// the numbers and note from the snapshot onto the clone. Both then finish with no result.
        /// </summary>
        private void Cancel()
        {
            if (_executeType == ExecuteType.Create)
            {
                Client.DeleteFromLocal(Model);
            }
            else
            {
                Model.StartNumber = _oldBlock.StartNumber;
                Model.EndNumber = _oldBlock.EndNumber;
                Model.Note = _oldBlock.Note;
            }
            RaiseExecutionFinishedEvent(null);
        }
        /// <summary>
        /// Removes the given operation records, deleting saved ones (Id not 0) and dropping unsaved
        /// ones only locally.
        /// </summary>
        private void DeleteFromModel(List<OperationSpecialDocument> listOperationSpecialDocument)
        {
            foreach (var operationSpecialDocument in listOperationSpecialDocument)
            {
                if (operationSpecialDocument.Id != 0)
                {
                   GetDAO<OperationSpecialDocumentDAO>().Delete(operationSpecialDocument);
                }
                else
                {
                    GetDAO<OperationSpecialDocumentDAO>().DeleteFromLocal(operationSpecialDocument);
                }
                // For each record removed, the first paid action of payment group 2 and then of
                // group 3 is also removed, whether saved or local.
                var pa = _tradingOrganizationIssueWaybill.PaidAction.FirstOrDefault(x => x.InternalPaidActionType.PaymentGroup.Id == 2);
                                if (pa != null)
                                {
                                    if (pa.Id == 0)
                                    {
                                        GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
                                    }
                                    else
                                    {
                                        GetDAO<PaidActionDAO>().Delete(pa);
                                    }
                                }
                                var pa1 = _tradingOrganizationIssueWaybill.PaidAction.FirstOrDefault(x => x.InternalPaidActionType.PaymentGroup.Id == 3);
                                if (pa1 != null)
                                {
                                    if (pa1.Id == 0)
                                    {
                                        GetDAO<PaidActionDAO>().DeleteFromLocal(pa1);
                                    }
                                    else
                                    {
                                        GetDAO<PaidActionDAO>().Delete(pa1);
                                    }
                                }
            }
        }
        /// <summary>
        /// Validates the entered range, reconciles the waybill's operation records with it, and
        /// commits the model only when exit is set; returns true when no error occurred.
        /// </summary>
        protected override bool Save(bool exit)
        {
            // Without a subtype the save fails with no message.
            if (Model.Subtype == null) return false;
            if (SelectedBlock == null)
            {
                _view.ShowMessage("Не выбрана серия", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            int begin = 0; int end = 0;
            bool isError = false;
            try
            {
                begin = Convert.ToInt32(Model.StartNumber);
                end = Convert.ToInt32(Model.EndNumber);
                // The range must be present and ordered, and must lie inside the selected stock
                // block. Each later check runs only while no earlier one failed, so only the first
                // problem is shown.
                if (Model.StartNumber == null || Model.EndNumber == null || Model.StartNumber > Model.EndNumber)
                {

                    _view.ShowMessage("Ошибка начального или конечного номера бланков спецпродукции", MessageBoxButton.OK, MessageBoxImage.Hand);
                    isError = true;
                }
                else
                {
                    if (!isError)
                    {
                        if (Model.StartNumber < SelectedBlock.StartNumber)
                        {
                            _view.ShowMessage(string.Format("Ошибка начального!В блоке начальный номер {0}. ", SelectedBlock.StartNumber), MessageBoxButton.OK, MessageBoxImage.Hand);
                            isError = true;
                        } 
                    }
                    if (!isError)
                    {
                        if (Model.EndNumber > SelectedBlock.EndNumber)
                        {
                            _view.ShowMessage(string.Format("Ошибка конечного!В блоке конечного номер {0}. ", SelectedBlock.EndNumber), MessageBoxButton.OK, MessageBoxImage.Hand);
                            isError = true;
                        } 
                    }
                }
               }
                catch (FormatException)
                {
                    isError = true;
                    _view.ShowMessage("Ошибка начального или конечного номера бланков спецпродукции", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            if (!isError)
            {
                // Looks for a waybill already holding this serie, range and subtype, passing the
                // model's Id. A match blocks the save, and the message says whether the clash is
                // in this waybill or another one.
                TradingOrganizationIssueWaybill otherInvoce = Client.GetOtherIssueReceiptInvoiceWaybill(SelectedBlock.Serie,
                    Model.StartNumber.Value,
                    Model.EndNumber.Value, Model.Subtype.Id, Model.Id);
                if (otherInvoce != null)
                {
                    isError = true;
                    string type = "";
                    if (_executeType == ExecuteType.Create)
                    {
                        type = "добавить";

                    }
                    else
                    {
                        type = "изменить";

                    }
                    if (otherInvoce.Id == _tradingOrganizationIssueWaybill.Id)
                    {
                        _view.ShowMessage(string.Format("Невозможно {0} блок,так как данный блок уже есть в этой накладной.",type), MessageBoxButton.OK, MessageBoxImage.Hand);
                        
                    }
                    else
                    {
                        _view.ShowMessage(string.Format("Невозможно {0} блок,так как данный блок уже есть в другой накладной.\nНакладная № {1} от {2}",type, otherInvoce.Number, otherInvoce.DocumentDate.Value), MessageBoxButton.OK, MessageBoxImage.Hand);

                        
                    }
                }
            }
            if (!isError)
            {
                // A new block issues its whole range; on success, price and serie come from the
                // selected stock block.
                if (_executeType == ExecuteType.Create)
                {
                    isError = AddSpecialDocument(begin, end);

                    if (!isError)
                    {
                        Model.Price = SelectedBlock.Price;
                        Model.Serie = SelectedBlock.Serie;
                        
                    }
                }
                else
                {
                    //если диапазоны между собой не пересекаются или серии различаются
                    if (_oldBlock.StartNumber < Model.StartNumber && _oldBlock.EndNumber < Model.EndNumber &&
                        _oldBlock.EndNumber < Model.StartNumber ||
                        _oldBlock.StartNumber > Model.StartNumber && _oldBlock.EndNumber > Model.EndNumber &&
                        _oldBlock.StartNumber > Model.EndNumber
                        || !string.Equals(_oldBlock.Serie, SelectedBlock.Serie, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Disjoint or re-seried ranges replace the old records wholesale; e.g. old
                        // 100–200 and new 300–400 collect the records for 100–200 of the old
                        // serie.
                        var listOperationSpecialDocument = _tradingOrganizationIssueWaybill.OperationSpecialDocument.Where(x => x.SpecialDocument.Number >= _oldBlock.StartNumber && x.SpecialDocument.Number <= _oldBlock.EndNumber && x.SpecialDocument.SpecialDocumentBlock.Serie == _oldBlock.Serie).ToList();
                        var count = listOperationSpecialDocument.Count;
                        // Drops duplicates by number: for each index it removes one other record
                        // with the same number, and the Count check guards against the list
                        // shrinking below i.
                        for (int i = 0; i < count; i++)
                        {
                            if (listOperationSpecialDocument.Count > i)
                            {
                                var special =
                                    listOperationSpecialDocument.FirstOrDefault(
                                        x =>
                                        x.SpecialDocument.Number == listOperationSpecialDocument[i].SpecialDocument.Number &&
                                        x != listOperationSpecialDocument[i]);
                                if (special != null)
                                {
                                    listOperationSpecialDocument.Remove(special);
                                }
                            }
                        }
                        // The new range is added before the old records are deleted, so a failed
                        // add leaves the old records in place.
                        isError=AddSpecialDocument(Model.StartNumber.Value, Model.EndNumber.Value);
                        if (!isError)
                        {
                            DeleteFromModel(listOperationSpecialDocument);
                            Model.Price = SelectedBlock.Price;
                            Model.Serie = SelectedBlock.Serie;
                        }
                    }
                        
                    else
                    {
                            // Overlapping ranges of the same serie are adjusted at each end:
                            // numbers leaving the range are removed and numbers entering it are
                            // added.
                            List<OperationSpecialDocument> listStartRemove = null;
                            if (_oldBlock.StartNumber != Model.StartNumber)
                            {
                                    // Start moved up: records from the old start to one below the
                                    // new start are collected and deduplicated. They are deleted
                                    // only after the end side succeeds.
                                    if (_oldBlock.StartNumber < Model.StartNumber)    // ок, удаляем
                                    {
                                        var listOperationSpecialDocumentRemove = _tradingOrganizationIssueWaybill.
                                            OperationSpecialDocument.Where(
                                                x => x.SpecialDocument.Number < Model.StartNumber && x.SpecialDocument.Number >= _oldBlock.StartNumber && x.SpecialDocument.SpecialDocumentBlock.Serie == Model.Serie).
                                            ToList();
                                        var count = listOperationSpecialDocumentRemove.Count;
                                        for (int i = 0; i < count; i++)
                                        {
                                            if (listOperationSpecialDocumentRemove.Count > i)
                                            {
                                                var special =
                                                    listOperationSpecialDocumentRemove.FirstOrDefault(
                                                        x =>
                                                        x.SpecialDocument.Number ==
                                                        listOperationSpecialDocumentRemove[i].SpecialDocument.Number &&
                                                        x != listOperationSpecialDocumentRemove[i]);
                                                if (special != null)
                                                {
                                                    listOperationSpecialDocumentRemove.Remove(special);
                                                }
                                            }
                                        }



                                        listStartRemove = listOperationSpecialDocumentRemove;
                                    }
                                    else
                                    {
                                        // Start moved down: e.g. old 100–200 and new 90–200 add
                                        // 90–99.
                                        if (_oldBlock.StartNumber > Model.StartNumber)
                                        {
                                            isError = AddSpecialDocument(Model.StartNumber.Value,
                                                                         _oldBlock.StartNumber.Value - 1);

                                        }

                                    }
                            }

                            if (!isError)
                            {
                                if (_oldBlock.EndNumber != Model.EndNumber)
                                {
                                    // End moved down: records above the new end up to the old end
                                    // are deduplicated and deleted at once.
                                    if (_oldBlock.EndNumber > Model.EndNumber)
                                    {
                                        var listOperationSpecialDocumentRemove = _tradingOrganizationIssueWaybill.
                                            OperationSpecialDocument.Where(
                                                x => x.SpecialDocument.Number >  Model.EndNumber && x.SpecialDocument.Number <= _oldBlock.EndNumber && x.SpecialDocument.SpecialDocumentBlock.Serie == Model.Serie).
                                            ToList();
                                        var count = listOperationSpecialDocumentRemove.Count;
                                        for (int i = 0; i < count; i++)
                                        {
                                            if (listOperationSpecialDocumentRemove.Count > i)
                                            {
                                                var special =
                                                    listOperationSpecialDocumentRemove.FirstOrDefault(
                                                        x =>
                                                        x.SpecialDocument.Number ==
                                                        listOperationSpecialDocumentRemove[i].SpecialDocument.Number &&
                                                        x != listOperationSpecialDocumentRemove[i]);
                                                if (special != null)
                                                {
                                                    listOperationSpecialDocumentRemove.Remove(special);
                                                }
                                            }
                                        }



                                        DeleteFromModel(
                                            listOperationSpecialDocumentRemove);
                                    }
                                    else
                                    {
                                        // End moved up: e.g. old 100–200 and new 100–210 add
                                        // 201–210.
                                        if (_oldBlock.EndNumber < Model.EndNumber)
                                        {
                                            isError = AddSpecialDocument(_oldBlock.EndNumber.Value + 1,
                                                                         Model.EndNumber.Value);

                                        }

                                    }
                                }
                                // Deferred removal collected on the start side, done only if
                                // nothing failed.
                                if (!isError && listStartRemove != null)
                                {
                                    DeleteFromModel(listStartRemove);
                                }
                            
                            
                        }
                    }
                   
                }
            // Commits only with both numbers, a price and a non-empty serie, and only when exit is
            // set; otherwise nothing is attached, though the result still reflects isError.
            if (!isError)
            {
                if (Model.StartNumber != null && Model.EndNumber != null)
                {
                    if (Model.Price != null && (Model.Serie != null && Model.Serie != ""))
                    {
                        if (exit)
                        {
                            switch (_executeType)
                            {
                                case ExecuteType.Create:
                                    // A new block is linked to the waybill and added to its block
                                    // list.
                                    Model.TradingOrganizationIssueWaybill = _tradingOrganizationIssueWaybill;
                                    _tradingOrganizationIssueWaybill.TradingSpecialDocumentBlock.Add(Model);
                                    break;
                                case ExecuteType.Update:
                                    // An edited block's values are copied from the clone back into
                                    // the original.
                                    Model.CopyTo(SourceBlock);
                                    break;
                            }
                            RaiseExecutionFinishedEvent(Model);
                        }
                    }
                            
                }
            }
            }
            return !isError;
        }
        /// <summary>
        /// Each read builds a new command bound to Cancel.
        /// </summary>
        public override ICommand CancelCommand
        {
            get
            {
                return new RelayCommand(Cancel);
            }
        }

        

    }
}
