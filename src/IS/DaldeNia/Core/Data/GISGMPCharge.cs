using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A charge to a person sent to GIS GMP.
    /// </summary>
    public class GISGMPCharge : DomainObject
    {
        public long? Person_Id { get; set; }

        public string Uin { get; set; }

        public DateTime? ChargeDate { get; set; }

        public decimal? Amount { get; set; }

        public string Purpose { get; set; }
    }
}
