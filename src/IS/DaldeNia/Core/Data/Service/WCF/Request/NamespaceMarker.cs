namespace IS.DaldeNia.Core.Data.Service.WCF.Request
{
    /// <summary>
    /// The WCF requests are not in this build; OperationEditViewModel.cs:24 imports the namespace without using it,
    /// so this only makes it exist.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
