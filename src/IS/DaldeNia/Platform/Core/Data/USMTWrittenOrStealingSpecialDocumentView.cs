namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A row of the written-off or stolen special documents list (view dbo.USMTWrittenOrStealingSpecialDocumentView).
    /// </summary>
    public class USMTWrittenOrStealingSpecialDocumentView : USMTWrittenOrStealingSpecialDocument
    {
        public int? InspectorateCode { get; set; }

        public string FullNameInspector { get; set; }

        public string StatusText { get; set; }

        /// <summary>"Похищен" or "Списан".</summary>
        public string KindText { get; set; }
    }
}
