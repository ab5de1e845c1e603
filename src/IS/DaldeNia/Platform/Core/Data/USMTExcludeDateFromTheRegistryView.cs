namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A row of an exclusion list (view dbo.USMTExcludeDateFromTheRegistryView): the request with its inspector, inspectorate
    /// code and status text.
    /// </summary>
    public class USMTExcludeDateFromTheRegistryView : USMTExcludeDateFromTheRegistry
    {
        public string FullNameInspector { get; set; }

        public int? InspectorateCode { get; set; }

        public string StatusText { get; set; }
    }
}
