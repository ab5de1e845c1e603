using System;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A special document (blank) of the inspectorate reported to the USMT register as written off or stolen, with the
    /// state of its sending (Status as in <see cref="USMTUnavailableDocuments"/>).
    /// </summary>
    public class USMTWrittenOrStealingSpecialDocument : DomainObject
    {
        public long? Inspectorate_Id { get; set; }

        public long? Inspector_Id { get; set; }

        public DateTime? CreateDate { get; set; }

        public string DocumentType { get; set; }

        public string DocumentSeries { get; set; }

        public string DocumentNumber { get; set; }

        /// <summary>True when the document was stolen, false when it was written off.</summary>
        public bool IsStealing { get; set; }

        public DateTime? EventDate { get; set; }

        public string ClaimComment { get; set; }

        public int? Status { get; set; }

        public string ResultText { get; set; }

        public override string Error
        {
            get { return string.IsNullOrWhiteSpace(DocumentNumber) ? "Не указан номер документа." : null; }
        }
    }
}
