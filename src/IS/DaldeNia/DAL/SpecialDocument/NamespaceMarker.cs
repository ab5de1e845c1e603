namespace IS.DaldeNia.DAL.SpecialDocument
{
    /// <summary>
    /// The DAOs of special documents (blanks) are not in this build yet; files import the namespace
    /// (PersonDataWinForm.cs:14) without using it, so this only makes it exist.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
