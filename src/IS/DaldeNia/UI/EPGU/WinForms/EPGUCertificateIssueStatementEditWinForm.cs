using System;
using System.Windows.Forms;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.AdministrativeViolation.WinForms;
using IS.DaldeNia.UI.Certificate.WinForms;
using IS.DaldeNia.UI.Stealing.WinForms;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Удостоверения" for a person. Not written yet (issue 9): opening it says so.
    /// </summary>
    public class EPGUCertificateIssueStatementEditWinForm
    {
        public EPGUCertificateIssueStatementEditWinForm(Func<AdministrativeViolationEditWinForm> administrativeViolationForm, Func<CommonCertificateIssueEditWinForm> certificateForm,
            Func<GibddDeprivationEditWinForm> gibddDeprivationForm)
        {
        }

        public void Execute(ExecuteType executeType, object item, object after, params object[] properties)
        {
            MessageBox.Show("Форма заявления «Удостоверения» ещё не подключена.", "Удостоверения");
        }
    }
}
