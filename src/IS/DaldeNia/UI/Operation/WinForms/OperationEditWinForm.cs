using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// The edit form of an ordinary operation of the journal. Not written yet (issue 11): opening it says so.
    /// </summary>
    public class OperationEditWinForm : IExecutableForm<Platform.Core.Data.Operation>
    {
        public void Execute(ExecuteType executeType, Platform.Core.Data.Operation item = null, AfterExecuteAction<Platform.Core.Data.Operation> after = null, params object[] properties)
        {
            Execute();
        }

        public void Execute()
        {
            MessageBox.Show("Форма операции ещё не подключена.", "Операция");
        }
    }
}
