namespace IS.DaldeNia.UI.Certificate.WinForms
{
    /// <summary>
    /// Edit form of a certificate issue. Not written yet: the portal certificate statement (issue 9) is given a
    /// factory of it and nothing opens it so far.
    /// </summary>
    public class CommonCertificateIssueEditWinForm
    {
    }
}
