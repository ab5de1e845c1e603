/*
 * Carries one certificate from an exchange notice as plain settable properties with no logic or
 * validation; USMTCommonCertificateOperationView inherits them unchanged for the list. The person
 * and the identity document are kept as text and dates, with no key to a stored person.
 */
using System;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A tractor driver's certificate issued in another region, received in an I03 notice: the person, the identity
    /// document, the certificate and its categories.
    /// </summary>
    public class USMTCommonCertificateOperation : DomainObject
    {
        public DateTime? CreatedOn { get; set; }

        public string LastName { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public DateTime? Birthday { get; set; }

        public string FullAddress { get; set; }

        public string Snils { get; set; }

        public string Inn { get; set; }

        public string DocumentType { get; set; }

        public string DocumentSeries { get; set; }

        public string DocumentNumber { get; set; }

        public DateTime? DocumentDate { get; set; }

        public string DocumentAgency { get; set; }

        public string CertificateSeries { get; set; }

        public string CertificateNumber { get; set; }

        public DateTime? CertificateDate { get; set; }

        public DateTime? CertificateValidity { get; set; }

        public string CertificateAgency { get; set; }

        /// <summary>
        /// The issuing region is kept both as a name and as a code, as received, with no check that
        /// the two agree.
        /// </summary>
        public string CertificateRegionName { get; set; }

        public string CertificateRegionCode { get; set; }

        /// <summary>
        /// Each category is its own flag, so a certificate may hold any combination, or none;
        /// IsOldCategoryA is kept beside A1 to A4.
        /// </summary>
        public bool IsOldCategoryA { get; set; }

        public bool IsCategoryA1 { get; set; }

        public bool IsCategoryA2 { get; set; }

        public bool IsCategoryA3 { get; set; }

        public bool IsCategoryA4 { get; set; }

        public bool IsCategoryB { get; set; }

        public bool IsCategoryC { get; set; }

        public bool IsCategoryD { get; set; }

        public bool IsCategoryE { get; set; }

        public bool IsCategoryF { get; set; }

        public string SpecialNotes { get; set; }
    }
}
