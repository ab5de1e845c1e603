namespace IS.DaldeNia.Platform.Common.Delegates
{
    /// <summary>
    /// Opens another module's screen (RegisterCarDataWinForm) from this one; the person register only stores it and hands it on.
    /// </summary>
    public delegate void OpenRegisterCarDataWinFormDelegate(params object[] args);
}
