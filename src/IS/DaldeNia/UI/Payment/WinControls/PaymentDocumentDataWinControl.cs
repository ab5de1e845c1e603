/*
 * Shows a person's payments as a grid tab of the person card, with its columns fixed by the
 * constructor.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.Payment.WinControls
{
    /// <summary>
    /// The person card's tab «Платежи».
    /// </summary>
    public class PaymentDocumentDataWinControl : PersonTabDataWinControl<PersonPaymentView>, IOperationDataView<PersonPaymentView>
    {
        /// <summary>
        /// After the caption come pairs of a PersonPaymentView property and its column header.
        /// </summary>
        public PaymentDocumentDataWinControl()
            : base("Платежи", "Number", "Номер", "DocumentDate", "Дата", "Amount", "Сумма", "Purpose", "Назначение")
        {
        }
    }
}
