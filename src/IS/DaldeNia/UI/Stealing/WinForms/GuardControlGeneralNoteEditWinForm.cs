using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Stealing.WinForms
{
    /// <summary>
    /// Dialog of the note shared by several persons put under guard control. Not written yet (issue 9): opening it
    /// says so and hands back nothing, which cancels the batch.
    /// </summary>
    public class GuardControlGeneralNoteEditWinForm : IExecutableDataForm<GuardControl>
    {
        public void Execute(DataFormExecuteType executeType, AfterExecuteAction<GuardControl> after, params object[] properties)
        {
            MessageBox.Show("Форма общего примечания сторожевого контроля ещё не подключена.", "Сторожевой контроль");
            if (after != null)
            {
                after(null);
            }
        }
    }
}
