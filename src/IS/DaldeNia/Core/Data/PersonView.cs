/*
 * Holds one row of the person register as plain settable properties: names and codes, contact and
 * address parts, identity and Empowered documents, counts of machines and certificates, and status
 * flags. Nothing here computes or checks a value, so each property reads back exactly what was
 * set.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A row of the person register (SQL view dbo.PersonView over dbo.PersonSet): physical and juridical persons
    /// with the names, codes and flags the register and the person card show.
    /// </summary>
    public class PersonView : DomainObject
    {
        /// <summary>Raised by screens that changed the person elsewhere, so an open card reloads its flags.</summary>
        public event EventHandler ForceUpdate;

        /// <summary>Ticked in the register's check column (not read from the database).</summary>
        public bool IsChecked { get; set; }

        public string Name { get; set; }
        /// <summary>
        /// Number and Version are nullable, so an unset one reads null rather than 0.
        /// </summary>
        public long? Number { get; set; }
        public int? Version { get; set; }
        public bool IsActive { get; set; }
        public bool IsPhysical { get; set; }
        /// <summary>
        /// Takes the values the Person subclasses set as their discriminator: 1 for a physical
        /// person, 2 for a juridical one. IsPhysical is a separate flag beside it.
        /// </summary>
        public long? PersonGroup_Id { get; set; }
        public string PersonGroupName { get; set; }
        /// <summary>
        /// Two inspectorate pairs, each an Id with its numeric code; the Created pair is kept apart
        /// from the other, so the two can differ.
        /// </summary>
        public long? Inspectorate_Id { get; set; }
        public int? InspectorateCode { get; set; }
        public long? CreatedInspectorate_Id { get; set; }
        public int? CreatedInspectorateCode { get; set; }
        public long? ActivityType_Id { get; set; }
        public long? OrganizationType { get; set; }
        public string Inn { get; set; }
        public string Ogrn { get; set; }
        public string Kpp { get; set; }
        public string KppAdditional { get; set; }
        public string Okopf { get; set; }
        public string OKATOCode { get; set; }
        public string Snils { get; set; }
        public string Note { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public string Fax { get; set; }

        /// <summary>
        /// The address appears both as whole strings (Address, FactualAdres) and split into parts
        /// from ZipCode down to ApartmentNumber; nothing here keeps the two forms in step.
        /// </summary>
        public string Address { get; set; }
        public string FactualAdres { get; set; }
        public string ZipCode { get; set; }
        public string Region { get; set; }
        public string RegionDistrict { get; set; }
        public string City { get; set; }
        public string RuralSettlement { get; set; }
        public string Village { get; set; }
        public string Street { get; set; }
        public string HouseNumber { get; set; }
        public string Building { get; set; }
        public string ApartmentNumber { get; set; }

        /// <summary>
        /// Fields for a physical person, all nullable or reference types, so a row without them
        /// leaves them null; Sex is bool?, so null is neither value.
        /// </summary>
        public DateTime? BirthDate { get; set; }
        public string BirthPlace { get; set; }
        public bool? Sex { get; set; }
        public string TextSex { get; set; }
        public string Citizenship { get; set; }
        public long? IdentityDocumentType_Id { get; set; }
        public string IdentityDocument { get; set; }
        public string IdentityDocumentIssued { get; set; }
        public DateTime? IdentityDocumentIssueDate { get; set; }
        public string RegistrationPlace { get; set; }
        public DateTime? RegistrationDate { get; set; }

        /// <summary>
        /// The Empowered group holds a second name with its identity document and an authority
        /// document bounded by begin and end dates, each nullable.
        /// </summary>
        public string EmpoweredFullName { get; set; }
        public string EmpoweredIdentityDocument { get; set; }
        public string EmpoweredIdentityDocumentIssued { get; set; }
        public DateTime? EmpoweredIdentityDocumentIssueDate { get; set; }
        public string EmpoweredAuthorityDocumentType { get; set; }
        public string EmpoweredAuthorityDocumentNumber { get; set; }
        public DateTime? EmpoweredAuthorityDocumentBeginDate { get; set; }
        public DateTime? EmpoweredAuthorityDocumentEndDate { get; set; }

        /// <summary>
        /// Counts are plain int, so a person with none reads 0, never null.
        /// </summary>
        public int RegisteredCarCount { get; set; }
        public int ArchivedCarCount { get; set; }
        public int TempRegistrationCount { get; set; }
        public int RegisteredAttractionCount { get; set; }
        public int ArchivedAttractionCount { get; set; }
        public string CertificateSerieNumber { get; set; }
        public string TempCertificateSerieNumber { get; set; }
        public string TimeResolutionSerieNumber { get; set; }

        /// <summary>
        /// These flags are bool?, so null stays distinct from false; IsLost, IsOverdue and
        /// IsNotValid are plain bool and default to false.
        /// </summary>
        public bool? IsInConstraint { get; set; }
        public bool? IsInMortgage { get; set; }
        public bool? IsInLeasing { get; set; }
        public bool? IsDeprivation { get; set; }
        public bool? IsInvalidDeprivation { get; set; }
        public bool? UTMLimitationByFSSP { get; set; }
        public bool? IsReceivership { get; set; }
        public DateTime? ReceivershipRemovingDate { get; set; }
        public bool? GuardControl { get; set; }
        public bool? IsLiquidated { get; set; }
        public bool? IsPausedUTM { get; set; }
        public bool? HasNoGostax { get; set; }
        public bool IsLost { get; set; }
        public bool IsOverdue { get; set; }
        public bool IsNotValid { get; set; }
    }
}
