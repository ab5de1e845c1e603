namespace IS.DaldeNia.Platform.Common.Delegates
{
    /// <summary>
    /// Opens another module's screen (MortgageCompanyForm) from this one; the person register only stores it and hands it on.
    /// </summary>
    public delegate void OpenMortgageCompanyFormDelegate(params object[] args);
}
