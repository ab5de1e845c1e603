namespace IS.DaldeNia.Platform.Common.Delegates
{
    /// <summary>
    /// Opens another module's screen (ActCheckupOnMoreCarEditWinForm) from this one; the person register only stores it and hands it on.
    /// </summary>
    public delegate void OpenActCheckupOnMoreCarEditWinFormDelegate(params object[] args);
}
