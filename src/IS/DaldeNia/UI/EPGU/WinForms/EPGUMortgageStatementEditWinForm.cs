using System.Windows.Forms;
using IS.DaldeNia.Platform.Common.Delegates;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Залог" for a person. Not written yet (issue 9): opening it says so.
    /// </summary>
    public class EPGUMortgageStatementEditWinForm
    {
        public EPGUMortgageStatementEditWinForm(OpenMortgageCompanyFormDelegate mortgageCompany)
        {
        }

        public void Execute(ExecuteType executeType, object item, object after, params object[] properties)
        {
            MessageBox.Show("Форма заявления «Залог» ещё не подключена.", "Залог");
        }
    }
}
