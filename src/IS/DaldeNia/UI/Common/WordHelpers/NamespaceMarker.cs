namespace IS.DaldeNia.UI.Common.WordHelpers
{
    /// <summary>
    /// This namespace's classes are not in this build; files import it (PersonExcelProvider.cs:7) without
    /// using it, so this only makes it exist.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
