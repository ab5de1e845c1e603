using IS.DaldeNia.Core.Data;
namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Временные удостоверения" for a person.
    /// </summary>
    public class EPGUTempCertificateIssueStatementEditWinForm : EPGUStatementEditWinForm<EPGUStatement>
    {
        public EPGUTempCertificateIssueStatementEditWinForm()
            : base("Временные удостоверения")
        {
        }
    }
}
