namespace IS.DaldeNia.Platform.Common.Delegates
{
    /// <summary>
    /// Opens another module's screen (CarRegistrationForm) from this one; the person register only stores it and hands it on.
    /// </summary>
    public delegate void OpenCarRegistrationFormDelegate(params object[] args);
}
