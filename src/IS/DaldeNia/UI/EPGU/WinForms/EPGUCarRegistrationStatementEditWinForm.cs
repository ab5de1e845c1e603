using System.Windows.Forms;
using IS.DaldeNia.Platform.Common.Delegates;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Регистрация СМ" for a person. Not written yet (issue 9): opening it says so.
    /// </summary>
    public class EPGUCarRegistrationStatementEditWinForm
    {
        public EPGUCarRegistrationStatementEditWinForm(OpenInsuranceCompanyFormDelegate insuranceCompany, OpenLeasingCompanyFormDelegate leasingCompany,
            OpenCarInfoFormDelegate carInfo, OpenStealingFormDelegate stealing, OpenStealingSpecialDocumentFormDelegate stealingSpecialDocument)
        {
        }

        public void Execute(ExecuteType executeType, object item, object after, params object[] properties)
        {
            MessageBox.Show("Форма заявления «Регистрация СМ» ещё не подключена.", "Регистрация СМ");
        }
    }
}
