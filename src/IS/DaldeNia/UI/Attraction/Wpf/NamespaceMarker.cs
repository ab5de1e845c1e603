namespace IS.DaldeNia.UI.Attraction.Wpf
{
    /// <summary>
    /// This namespace's classes are not in this build; the register of operations imports it
    /// (RegisterOperationDataViewModel.cs:13) without using it, so this only makes it exist.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
