namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Выдача свидетельств обр. уч." for a person.
    /// </summary>
    public class EPGUEducationLicenseStatementEditWinForm : EPGUStatementEditWinForm
    {
        public EPGUEducationLicenseStatementEditWinForm()
            : base("Выдача свидетельств обр. уч.")
        {
        }
    }
}
