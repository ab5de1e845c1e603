using System;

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
    }
}
