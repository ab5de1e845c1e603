namespace IS.DaldeNia.UI.Common.WPF
{
    /// <summary>
    /// This namespace's classes are not in this build; FakeRegisterOperationDataWinForm.cs:11 imports it
    /// without using it, so this only makes it exist.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
