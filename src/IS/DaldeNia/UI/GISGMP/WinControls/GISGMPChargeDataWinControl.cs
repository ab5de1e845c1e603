/*
 * Shows a person's ГИС ГМП charges as a person card tab.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.GISGMP.WinControls
{
    /// <summary>
    /// The person card's tab «Начисления ГИС ГМП».
    /// </summary>
    public class GISGMPChargeDataWinControl : PersonTabDataWinControl<GISGMPCharge>, IOperationDataView<GISGMPCharge>
    {
        /// <summary>
        /// After the tab caption come field names, each followed by its column header: УИН, charge
        /// date, amount and purpose.
        /// </summary>
        public GISGMPChargeDataWinControl()
            : base("Начисления ГИС ГМП", "Uin", "УИН", "ChargeDate", "Дата начисления", "Amount", "Сумма", "Purpose", "Назначение")
        {
        }
    }
}
