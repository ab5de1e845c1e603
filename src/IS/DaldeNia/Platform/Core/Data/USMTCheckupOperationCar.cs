/*
 * Carries one checkup from an exchange notice as plain settable properties with no logic of its
 * own; USMTCheckupOperationView inherits all of them and adds the inspectorate's code and name
 * shown in the checkup list.
 */
using System;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A checkup (ТО) of a machine done in another region, received in an I01 notice.
    /// </summary>
    public class USMTCheckupOperationCar : DomainObject
    {
        /// <summary>
        /// The inspectorate whose code and name the list row shows through
        /// USMTCheckupOperationView.
        /// </summary>
        public long? Inspectorate_Id { get; set; }

        public DateTime? CreatedOn { get; set; }

        public string Note { get; set; }

        public string VIN { get; set; }

        public string EngineNumber { get; set; }

        public string CertificateSeries { get; set; }

        public string CertificateNumber { get; set; }

        public DateTime? CertificateDate { get; set; }

        public string CertificateAgency { get; set; }

        public DateTime? InspectionDate { get; set; }

        /// <summary>
        /// Nullable, so a checkup with no recorded result stays distinct from a failed one.
        /// </summary>
        public bool? IsPassedTechnicalInspection { get; set; }

        public string InspectionCertificateSeries { get; set; }

        public string InspectionCertificateNumber { get; set; }

        public DateTime? InspectionCertificateValidity { get; set; }

        public string InspectionAgency { get; set; }

        public string InspectionRegionCode { get; set; }

        public DateTime? InspectionActDate { get; set; }

        public string InspectionActNumber { get; set; }

        public bool? HasOperation { get; set; }

        public long? Person_Id { get; set; }
    }
}
