using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Stealing.WinForms
{
    /// <summary>
    /// Edit form of a deprivation on GIBDD materials for a person. Not written yet (issue 9): opening it says so.
    /// </summary>
    public class GibddDeprivationEditWinForm : IExecutableForm<GibddDeprivation>
    {
        private readonly PersonView _person;

        public GibddDeprivationEditWinForm()
        {
        }

        public GibddDeprivationEditWinForm(PersonView person)
        {
            _person = person;
        }

        public void Execute(ExecuteType executeType, GibddDeprivation item = null, AfterExecuteAction<GibddDeprivation> after = null, params object[] properties)
        {
            Execute();
        }

        public void Execute()
        {
            MessageBox.Show("Форма «Лишение по материалам ГИБДД» ещё не подключена.", "Лишение по материалам ГИБДД");
        }
    }
}
