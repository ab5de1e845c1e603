using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// Edit form of a ban on a person's use of machines by the FSSP. Not written yet (issue 9): opening it says so.
    /// </summary>
    public class UTMLimitationByFSSPEditWinForm : IExecutableForm<UTMLimitationByFSSP>
    {
        private readonly PersonView _person;

        public UTMLimitationByFSSPEditWinForm(PersonView person)
        {
            _person = person;
        }

        public void Execute(ExecuteType executeType, UTMLimitationByFSSP item = null, AfterExecuteAction<UTMLimitationByFSSP> after = null, params object[] properties)
        {
            Execute();
        }

        public void Execute()
        {
            MessageBox.Show("Форма «Запрет пользования УТМ» ещё не подключена.", "Запрет пользования УТМ");
        }
    }
}
