using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.WinControls
{
    /// <summary>
    /// The person card with the journal of operations. Not written yet (issue 10): opening it says so.
    /// </summary>
    public class PersonOperationWinForm : IExecutableForm<PersonView>
    {
        public void Execute(ExecuteType executeType, PersonView item = null, AfterExecuteAction<PersonView> after = null, params object[] properties)
        {
            Execute();
        }

        public void Execute()
        {
            MessageBox.Show("Карточка «Операции лица» ещё не подключена.", "Операции лица");
        }
    }
}
