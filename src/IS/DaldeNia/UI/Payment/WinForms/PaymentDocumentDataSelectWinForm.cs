using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Payment.WinForms
{
    /// <summary>
    /// Choice of a payment document (IEditOperationView.PaymentDocumentDataSelectForm). Nothing in this
    /// build opens it, so it is the bare platform list form.
    /// </summary>
    public class PaymentDocumentDataSelectWinForm : AbstractDataWinForm<PersonPaymentView>
    {
    }
}
