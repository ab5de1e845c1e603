using System;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A notice (I02) that a machine registered here was registered in another region: the machine, its certificate,
    /// where and when, and the machine found here by full match (Car_Id).
    /// </summary>
    public class USMTCarDeregistrationOperation : DomainObject
    {
        public DateTime? CreatedOn { get; set; }

        public string Note { get; set; }

        public string VIN { get; set; }

        public string CertificateSeries { get; set; }

        public string CertificateNumber { get; set; }

        /// <summary>Date of the registration in the other region.</summary>
        public DateTime? RegistrationDate { get; set; }

        public string RegistrationAgency { get; set; }

        public string RegistrationRegionCode { get; set; }

        /// <summary>The machine found here by full match; null when none or several were found.</summary>
        public long? Car_Id { get; set; }

        /// <summary>Set once a deregistration was made from the notice.</summary>
        public bool? HasOperation { get; set; }
    }
}
