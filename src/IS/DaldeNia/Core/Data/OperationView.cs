using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A row of the operation journal (SQL view dbo.OperationView over dbo.OperationSet): the operation with its type,
    /// inspector, inspectorate, person and the sums of its paid actions.
    /// </summary>
    public class OperationView : DomainObject
    {
        public long? OperationType_Id { get; set; }
        public string OperationTypeName { get; set; }
        public string OperationTypeModuleName { get; set; }
        public DateTime? OperationDate { get; set; }
        public long? Person_Id { get; set; }
        public long? PersonNumber { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public int? InspectorateCode { get; set; }
        public string InspectorName { get; set; }
        public decimal? Price { get; set; }
        public decimal? Paid { get; set; }
        public decimal? Rest { get; set; }
        public string Note { get; set; }

        /// <summary>Something is left to pay.</summary>
        public bool HasRest { get; set; }

        /// <summary>There is something to pay and all of it is paid.</summary>
        public bool IsFullPaid { get; set; }
    }
}
