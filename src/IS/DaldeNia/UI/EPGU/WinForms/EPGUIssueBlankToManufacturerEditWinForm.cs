using IS.DaldeNia.Core.Data;
namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement "Выдача бланков ПСМ изготовителям техники" for a person.
    /// </summary>
    public class EPGUIssueBlankToManufacturerEditWinForm : EPGUStatementEditWinForm<EPGUIssueBlankToManufacturer>
    {
        public EPGUIssueBlankToManufacturerEditWinForm()
            : base("Выдача бланков ПСМ изготовителям техники")
        {
        }
    }
}
