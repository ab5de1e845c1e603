/*
 * Carries one row of the per-person operations report as plain settable properties: the operation,
 * its money, the inspectorate and the machine and documents involved.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A row of the report "Операции по лицу", returned by the SQL function dbo.fnReportPersonOperation.
    /// </summary>
    public class ReportPersonOperationView : DomainObject
    {
        public string OperationName { get; set; }
        public DateTime? OperationDate { get; set; }
        /// <summary>
        /// Price and Paid are nullable, so an operation with no sum reads null rather than 0.
        /// </summary>
        public decimal? Price { get; set; }
        public decimal? Paid { get; set; }
        public string PaymentDocumentText { get; set; }
        /// <summary>
        /// InspectorateCode is a nullable numeric code, not an Id.
        /// </summary>
        public int? InspectorateCode { get; set; }
        public string PSM { get; set; }
        public string SVR { get; set; }
        public string GRZ { get; set; }
        public string AggregateText { get; set; }
        public string Certificate { get; set; }
        public string Checkup { get; set; }
        public string OtherDocument { get; set; }
        public string PrevGRZ { get; set; }
        public string Mark { get; set; }
        public string CarName { get; set; }
        public string WorkNumber { get; set; }
        public string EngineNumber { get; set; }
    }
}
