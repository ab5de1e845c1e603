using System;
using System.Collections.Generic;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// An operation of the inspectorate for a person (table dbo.OperationSet): its type, date, inspector and note.
    /// What it costs and what is paid are its paid actions (dbo.PaidActionSet).
    /// </summary>
    public class Operation : DomainObject
    {
        public long? OperationType_Id { get; set; }
        public long? Person_Id { get; set; }
        public long? Inspector_Id { get; set; }
        public long? Inspectorate_Id { get; set; }
        public DateTime? OperationDate { get; set; }
        public string Note { get; set; }

        /// <summary>The portal statement the operation was made from (its number on the portal); null for none.</summary>
        public string EPGUStatement_Id { get; set; }

        /// <summary>The fees are not charged.</summary>
        public bool? IsNotPayment { get; set; }

        public Inspector Inspector { get; set; }

        public OperationType OperationType { get; set; }

        /// <summary>The fees of the operation (not a column: OperationDAO reads and writes them).</summary>
        public List<PaidAction> PaidAction { get; } = new List<PaidAction>();

        public override string Error
        {
            get { return OperationDate.HasValue ? null : "Не указана дата операции."; }
        }
    }
}
