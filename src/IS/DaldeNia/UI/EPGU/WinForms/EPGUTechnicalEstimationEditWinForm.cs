using System.Windows.Forms;
using IS.DaldeNia.Platform.Common.Delegates;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Оценка технического состояния" for a person. Not written yet (issue 9): opening it says so.
    /// </summary>
    public class EPGUTechnicalEstimationEditWinForm
    {
        public EPGUTechnicalEstimationEditWinForm(OpenCarInfoFormDelegate carInfo, OpenStealingFormDelegate stealing,
            OpenInsuranceCompanyFormDelegate insuranceCompany)
        {
        }

        public void Execute(ExecuteType executeType, object item, object after, params object[] properties)
        {
            MessageBox.Show("Форма заявления «Оценка технического состояния» ещё не подключена.", "Оценка технического состояния");
        }
    }
}
