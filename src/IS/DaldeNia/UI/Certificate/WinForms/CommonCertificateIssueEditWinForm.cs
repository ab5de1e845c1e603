namespace IS.DaldeNia.UI.Certificate.WinForms
{
    /// <summary>
    /// Edit form of a certificate issue. Not written yet: the portal certificate statement is given a
    /// factory of it and nothing opens it so far.
    /// </summary>
    public class CommonCertificateIssueEditWinForm
    {
    }
}
