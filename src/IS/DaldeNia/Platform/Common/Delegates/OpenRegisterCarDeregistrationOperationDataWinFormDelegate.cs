namespace IS.DaldeNia.Platform.Common.Delegates
{
    /// <summary>
    /// Opens another module's screen (RegisterCarDeregistrationOperationDataWinForm) from this one; the person register only stores it and hands it on.
    /// </summary>
    public delegate void OpenRegisterCarDeregistrationOperationDataWinFormDelegate(params object[] args);
}
