using System.Windows.Forms;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Выдача свидетельств обр. уч." for a person. Not written yet (issue 9): opening it says so.
    /// </summary>
    public class EPGUEducationLicenseStatementEditWinForm
    {
        public EPGUEducationLicenseStatementEditWinForm()
        {
        }

        public void Execute(ExecuteType executeType, object item, object after, params object[] properties)
        {
            MessageBox.Show("Форма заявления «Выдача свидетельств обр. уч.» ещё не подключена.", "Выдача свидетельств обр. уч.");
        }
    }
}
