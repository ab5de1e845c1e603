using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A refund of a payment to a person.
    /// </summary>
    public class GISGMPRefund : DomainObject
    {
        public long? Person_Id { get; set; }

        public DateTime? RefundDate { get; set; }

        public decimal? Amount { get; set; }

        public string Reason { get; set; }
    }
}
