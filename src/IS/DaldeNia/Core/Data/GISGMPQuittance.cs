using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A matching (quittance) of a person's charge and payment in GIS GMP.
    /// </summary>
    public class GISGMPQuittance : DomainObject
    {
        public long? Person_Id { get; set; }

        public string Uin { get; set; }

        public DateTime? QuittanceDate { get; set; }

        public string Status { get; set; }
    }
}
