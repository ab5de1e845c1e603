namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A row of the restrictions list (view dbo.USMTCarRestrictionAboutRegistrationView): the request with its inspector,
    /// inspectorate code and status text.
    /// </summary>
    public class USMTCarRestrictionAboutRegistrationView : USMTCarRestrictionAboutRegistration
    {
        public string FullNameInspector { get; set; }

        public int? InspectorateCode { get; set; }

        public string StatusText { get; set; }
    }
}
