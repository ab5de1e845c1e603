using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data.Domain.Operation.Views
{
    /// <summary>
    /// An operation as exported to the payments system (ECIS): its charge, the inspectorate and the payer.
    /// </summary>
    public class EcisExportOperationView : DomainObject
    {
        public DateTime? OperationDate { get; set; }
        public string OperationTypeName { get; set; }
        public string BillSupplierBillID { get; set; }
        public string OKATO { get; set; }
        public string KBK { get; set; }
        public decimal? Price { get; set; }

        /// <summary>The inspectorate of the operation (not a column).</summary>
        public Inspectorate Inspectorate { get; set; }

        /// <summary>The payer (not a column).</summary>
        public Person Person { get; set; }
    }
}
