using System.Windows.Forms;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Временные удостоверения" for a person. Not written yet (issue 9): opening it says so.
    /// </summary>
    public class EPGUTempCertificateIssueStatementEditWinForm
    {
        public EPGUTempCertificateIssueStatementEditWinForm()
        {
        }

        public void Execute(ExecuteType executeType, object item, object after, params object[] properties)
        {
            MessageBox.Show("Форма заявления «Временные удостоверения» ещё не подключена.", "Временные удостоверения");
        }
    }
}
