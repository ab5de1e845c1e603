using IS.DaldeNia.Core.Data;
namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Временные разрешения" for a person.
    /// </summary>
    public class EPGUTimeResolutionIssueStatementEditWinForm : EPGUStatementEditWinForm<EPGUStatement>
    {
        public EPGUTimeResolutionIssueStatementEditWinForm()
            : base("Временные разрешения")
        {
        }
    }
}
