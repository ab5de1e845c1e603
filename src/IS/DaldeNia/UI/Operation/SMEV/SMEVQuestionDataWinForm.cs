using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.SMEV
{
    /// <summary>
    /// The SMEV queries of a person. Not written yet (issue 16): opening it says so.
    /// </summary>
    public class SMEVQuestionDataWinForm : IExecutableDataForm<SMEVQuestion>
    {
        public void Execute(DataFormExecuteType executeType, AfterExecuteAction<SMEVQuestion> after, params object[] properties)
        {
            MessageBox.Show("Форма запросов СМЭВ ещё не подключена.", "Запросы СМЭВ");
        }
    }
}
