namespace IS.DaldeNia.Platform.Common.Delegates
{
    /// <summary>
    /// Opens another module's screen (AttractionRegisterDataWinForm) from this one; the person register only stores it and hands it on.
    /// </summary>
    public delegate void OpenAttractionRegisterDataWinFormDelegate(params object[] args);
}
