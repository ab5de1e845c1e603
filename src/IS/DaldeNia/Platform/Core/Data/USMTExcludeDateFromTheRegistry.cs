using System;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A request to the USMT exchange to exclude data from one of its registries (<see cref="RegistryType"/>: 1 registration
    /// restrictions, 2 written-off or stolen special documents, 3 unavailable documents).
    /// <see cref="Status"/>: null not sent, 0 marked for sending, 1 in processing, 2 processed, 3 processed with errors.
    /// </summary>
    public class USMTExcludeDateFromTheRegistry : DomainObject
    {
        public long? Inspectorate_Id { get; set; }

        public long? Inspector_Id { get; set; }

        public DateTime? CreateDate { get; set; }

        public long RegistryType { get; set; }

        public string ClaimNumber { get; set; }

        public DateTime? ClaimFoundDate { get; set; }

        public string ClaimFoundWhom { get; set; }

        /// <summary>Reason the data is excluded from the registry.</summary>
        public string ClaimStatus { get; set; }

        public string ClaimComment { get; set; }

        public int? Status { get; set; }

        public string ResultText { get; set; }

        public override string Error
        {
            get { return string.IsNullOrWhiteSpace(ClaimStatus) ? "Не указана причина исключения данных из реестра." : null; }
        }
    }
}
