namespace IS.DaldeNia.Platform.Core.Data.Personal
{
    /// <summary>
    /// USMTRegisterInformationViewModel.cs:6 imports this platform namespace but uses none of its types; this only makes it exist.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
