namespace IS.DaldeNia.Platform.Common.Delegates
{
    /// <summary>
    /// Opens another module's screen (RegisterTimeResolutionDataWinForm) from this one; the person register only stores it and hands it on.
    /// </summary>
    public delegate void OpenRegisterTimeResolutionDataWinFormDelegate(params object[] args);
}
