using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A driving certificate (or temporary certificate) issued to a person.
    /// </summary>
    public class CommonCertificateOperation : DomainObject
    {
        public long? Person_Id { get; set; }

        public string Serie { get; set; }

        public string Number { get; set; }

        public string Categories { get; set; }

        public DateTime? IssueDate { get; set; }

        public DateTime? ValidDate { get; set; }

        public bool IsTemp { get; set; }

        /// <summary>The inspectorate that issued it, on what date and why.</summary>
        public long? Inspectorate_Id { get; set; }

        public DateTime? OperationDate { get; set; }

        public string ReasonIssued { get; set; }

        /// <summary>The medical certificate it was issued on: number, who issued it and when.</summary>
        public string MedicalCertificateNumber { get; set; }

        public string MedicalCertificateIssued { get; set; }

        public DateTime? MedicalCertificateIssueDate { get; set; }

        /// <summary>The final mark on the certificate.</summary>
        public string CertificateFinally { get; set; }
    }
}
