using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A waybill of blanks issued to a manufacturer or trading organisation: an operation of the person (a row of
    /// dbo.OperationSet, types 151-154) with its number and date, the person who received the blanks, the blocks of
    /// blanks issued (dbo.TradingSpecialDocumentBlockSet) and one booked blank a number (dbo.OperationSpecialDocumentSet).
    /// </summary>
    public class TradingOrganizationIssueWaybill : Operation
    {
        public TradingOrganizationIssueWaybill()
        {
            OperationSpecialDocument.CollectionChanged += (sender, e) =>
            {
                foreach (OperationSpecialDocument document in e.NewItems ?? new OperationSpecialDocument[0])
                {
                    document.Operation = this;
                }
            };
        }

        public string Number { get; set; }
        public DateTime? DocumentDate { get; set; }
        public string ReceivingPerson { get; set; }
        public long? JuridicalPersonOrganizationType_Id { get; set; }

        /// <summary>The waybill needs its date (the operation its own).</summary>
        public override string Error
        {
            get { return base.Error ?? (DocumentDate.HasValue ? null : "Не указана дата накладной."); }
        }

        /// <summary>The blocks of blanks (not a column: the waybill's DAO reads and writes them).</summary>
        public List<TradingSpecialDocumentBlock> TradingSpecialDocumentBlock { get; } = new List<TradingSpecialDocumentBlock>();

        /// <summary>The blanks booked by the blocks, one a number (not a column); a blank added learns its waybill.</summary>
        public ObservableCollection<OperationSpecialDocument> OperationSpecialDocument { get; } =
            new ObservableCollection<OperationSpecialDocument>();
    }
}
