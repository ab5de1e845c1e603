namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A row of the unavailable documents list (view dbo.USMTUnavailableDocumentsView): the document with its
    /// inspectorate, inspector and status text.
    /// </summary>
    public class USMTUnavailableDocumentsView : USMTUnavailableDocuments
    {
        public int? InspectorateCode { get; set; }

        public string FullNameInspector { get; set; }

        public string StatusText { get; set; }
    }
}
