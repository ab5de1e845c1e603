using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Stealing.WinForms
{
    /// <summary>
    /// Edit form that puts a person under guard control. Not written yet (issue 9): opening it says so.
    /// </summary>
    public class GuardControlEditWinForm : IExecutableForm<GuardControl>
    {
        private readonly PersonView _person;

        public GuardControlEditWinForm(PersonView person)
        {
            _person = person;
        }

        public void Execute(ExecuteType executeType, GuardControl item = null, AfterExecuteAction<GuardControl> after = null, params object[] properties)
        {
            Execute();
        }

        public void Execute()
        {
            MessageBox.Show("Форма «Сторожевой контроль» ещё не подключена.", "Сторожевой контроль");
        }
    }
}
