using System.Windows.Forms;
using IS.DaldeNia.Platform.Common.Delegates;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Участие в комиссиях по рассм. претензий" for a person. Not written yet (issue 9): opening it says so.
    /// </summary>
    public class EPGUPretentionComissionEditWinForm
    {
        public EPGUPretentionComissionEditWinForm(OpenInsuranceCompanyFormDelegate insuranceCompany)
        {
        }

        public void Execute(ExecuteType executeType, object item, object after, params object[] properties)
        {
            MessageBox.Show("Форма заявления «Участие в комиссиях по рассм. претензий» ещё не подключена.", "Участие в комиссиях по рассм. претензий");
        }
    }
}
