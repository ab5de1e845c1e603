/*
 * Shows a person's refunds as a card tab.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.GISGMP.WinControls
{
    /// <summary>
    /// The person card's tab «Возвраты».
    /// </summary>
    public class GISGMPRefundDataWinControl : PersonTabDataWinControl<GISGMPRefund>, IOperationDataView<GISGMPRefund>
    {
        /// <summary>
        /// Field names follow the caption, each with its header; unlike the other ГИС ГМП tabs
        /// there is no УИН column.
        /// </summary>
        public GISGMPRefundDataWinControl()
            : base("Возвраты", "RefundDate", "Дата возврата", "Amount", "Сумма", "Reason", "Основание")
        {
        }
    }
}
