using System;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A document of the inspectorate reported to the USMT register as unavailable (its validity suspended), with the
    /// state of its sending (Status: 0 marked for sending, 1 in processing, 2 processed, 3 processed with errors).
    /// </summary>
    public class USMTUnavailableDocuments : DomainObject
    {
        public long? Inspectorate_Id { get; set; }

        public long? Inspector_Id { get; set; }

        public DateTime? CreateDate { get; set; }

        public string DocumentType { get; set; }

        public string DocumentSeries { get; set; }

        public string DocumentNumber { get; set; }

        public DateTime? DocumentDate { get; set; }

        public string Reason { get; set; }

        public string ClaimComment { get; set; }

        public int? Status { get; set; }

        public string ResultText { get; set; }

        public override string Error
        {
            get { return string.IsNullOrWhiteSpace(DocumentNumber) ? "Не указан номер документа." : null; }
        }
    }
}
