namespace IS.DaldeNia.Platform.DAL.Common.Repository.IKey
{
    /// <summary>
    /// This namespace's classes are not in this build; the person card imports it (PersonOperationViewModel.cs:35)
    /// without using it, so this only makes it exist.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
