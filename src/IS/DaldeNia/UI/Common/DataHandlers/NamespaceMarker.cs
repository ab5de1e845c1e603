namespace IS.DaldeNia.UI.Common.DataHandlers
{
    /// <summary>
    /// FakePersonDataWinForm.cs:3 imports this platform namespace but uses none of its types; this only makes it exist.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
