using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Common.Delegates;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Залог" for a person. The forms of other modules
    /// the constructor takes (may be null) are not used by this plain form.
    /// </summary>
    public class EPGUMortgageStatementEditWinForm : EPGUStatementEditWinForm<EPGUStatement>
    {
        public EPGUMortgageStatementEditWinForm(OpenMortgageCompanyFormDelegate mortgageCompany)
            : base("Залог")
        {
        }
    }
}
