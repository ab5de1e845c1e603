namespace IS.DaldeNia.UI.Common.ViewModels.ReadOnlyGrid
{
    /// <summary>
    /// USMTRegisterInformationViewModel.cs:10 imports this platform namespace but uses none of its types; this only makes it exist.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
