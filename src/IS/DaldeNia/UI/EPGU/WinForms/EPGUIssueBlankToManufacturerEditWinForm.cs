using System.Windows.Forms;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Выдача бланков ПСМ изготовителям техники" for a person. Not written yet (issue 9): opening it says so.
    /// </summary>
    public class EPGUIssueBlankToManufacturerEditWinForm
    {
        public EPGUIssueBlankToManufacturerEditWinForm()
        {
        }

        public void Execute(ExecuteType executeType, object item, object after, params object[] properties)
        {
            MessageBox.Show("Форма заявления «Выдача бланков ПСМ изготовителям техники» ещё не подключена.", "Выдача бланков ПСМ изготовителям техники");
        }
    }
}
