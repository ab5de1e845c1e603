namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Временные разрешения" for a person.
    /// </summary>
    public class EPGUTimeResolutionIssueStatementEditWinForm : EPGUStatementEditWinForm
    {
        public EPGUTimeResolutionIssueStatementEditWinForm()
            : base("Временные разрешения")
        {
        }
    }
}
