namespace IS.DaldeNia.Core.Data.Domain.Common
{
    /// <summary>
    /// This namespace's classes are not in this build; the person card imports it (PersonOperationViewModel.cs:8)
    /// without using it, so this only makes it exist.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
