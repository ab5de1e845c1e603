using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A payment of a person received from GIS GMP.
    /// </summary>
    public class GISGMPPayment : DomainObject
    {
        public long? Person_Id { get; set; }

        public string Uin { get; set; }

        public DateTime? PaymentDate { get; set; }

        public decimal? Amount { get; set; }

        public string Purpose { get; set; }
    }
}
