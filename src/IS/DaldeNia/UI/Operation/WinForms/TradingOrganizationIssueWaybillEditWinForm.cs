using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// The edit form of a waybill of blanks issued to a manufacturer or trading organisation. Not written yet (issue 11 and later): opening it says so.
    /// </summary>
    public class TradingOrganizationIssueWaybillEditWinForm : IExecutableForm<TradingOrganizationIssueWaybill>
    {
        public void Execute(ExecuteType executeType, TradingOrganizationIssueWaybill item = null, AfterExecuteAction<TradingOrganizationIssueWaybill> after = null, params object[] properties)
        {
            Execute();
        }

        public void Execute()
        {
            MessageBox.Show("Форма выдачи бланков ещё не подключена.", "Выдача бланков");
        }
    }
}
