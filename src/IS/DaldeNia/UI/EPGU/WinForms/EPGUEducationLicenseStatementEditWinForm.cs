using IS.DaldeNia.Core.Data;
namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Выдача свидетельств обр. уч." for a person.
    /// </summary>
    public class EPGUEducationLicenseStatementEditWinForm : EPGUStatementEditWinForm<EPGUEducationLicenseStatement>
    {
        public EPGUEducationLicenseStatementEditWinForm()
            : base("Выдача свидетельств обр. уч.")
        {
        }
    }
}
