using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Payment.WinForms
{
    /// <summary>
    /// Edit form of a payment document (IEditOperationView.AddPaymentDocumentForm). Nothing in this build
    /// opens it, so it is the bare platform form.
    /// </summary>
    public class PaymentDocumentEditWinForm : AbstractEditWinForm<PersonPaymentView>
    {
    }
}
