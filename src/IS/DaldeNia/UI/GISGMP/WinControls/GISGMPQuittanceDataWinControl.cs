/*
 * Shows a person's quittance records as a card tab.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.GISGMP.WinControls
{
    /// <summary>
    /// The person card's tab «Квитирование».
    /// </summary>
    public class GISGMPQuittanceDataWinControl : PersonTabDataWinControl<GISGMPQuittance>, IOperationDataView<GISGMPQuittance>
    {
        /// <summary>
        /// After the tab caption come field names, each followed by its column header: УИН,
        /// quittance date and status.
        /// </summary>
        public GISGMPQuittanceDataWinControl()
            : base("Квитирование", "Uin", "УИН", "QuittanceDate", "Дата квитирования", "Status", "Статус")
        {
        }
    }
}
