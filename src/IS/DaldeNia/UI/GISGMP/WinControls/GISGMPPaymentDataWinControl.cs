/*
 * Shows a person's ГИС ГМП payments as a person card tab.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.GISGMP.WinControls
{
    /// <summary>
    /// The person card's tab «Платежи ГИС ГМП».
    /// </summary>
    public class GISGMPPaymentDataWinControl : PersonTabDataWinControl<GISGMPPayment>, IOperationDataView<GISGMPPayment>
    {
        /// <summary>
        /// After the tab caption come field names, each followed by its column header: УИН, payment
        /// date, amount and purpose.
        /// </summary>
        public GISGMPPaymentDataWinControl()
            : base("Платежи ГИС ГМП", "Uin", "УИН", "PaymentDate", "Дата платежа", "Amount", "Сумма", "Purpose", "Назначение")
        {
        }
    }
}
