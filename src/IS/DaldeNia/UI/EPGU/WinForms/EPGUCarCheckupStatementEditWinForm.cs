using System.Windows.Forms;
using IS.DaldeNia.Platform.Common.Delegates;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Техосмотр" for a person. Not written yet (issue 9): opening it says so.
    /// </summary>
    public class EPGUCarCheckupStatementEditWinForm
    {
        public EPGUCarCheckupStatementEditWinForm(OpenInsuranceCompanyFormDelegate insuranceCompany, OpenPrintDeclarationOnMoreCarWinFormDelegate printDeclaration,
            OpenCheckupRegisteredCarOperationEditWinFormDelegate checkupRegistered, OpenCheckupOnGroupCarDataWinFormDelegate checkupOnGroup,
            OpenCheckupOtherInspectorateEditWinFormDelegate checkupOther, OpenActCheckupOnMoreCarEditWinFormDelegate actCheckup,
            OpenCarInfoFormDelegate carInfo, OpenStealingFormDelegate stealing, OpenStealingSpecialDocumentFormDelegate stealingSpecialDocument,
            OpenRegisterCheckupOperationDataWinFormDelegate registerCheckup, OpenRegisterCheckupOtherInspectorateDataWinFormDelegate registerCheckupOther)
        {
        }

        public void Execute(ExecuteType executeType, object item, object after, params object[] properties)
        {
            MessageBox.Show("Форма заявления «Техосмотр» ещё не подключена.", "Техосмотр");
        }
    }
}
