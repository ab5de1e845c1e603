using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Payment.WinForms
{
    /// <summary>
    /// The list of an operation's fees (IEditOperationView.ShowPaidActionsForm). Nothing in this build
    /// opens it, so it is the bare platform list form.
    /// </summary>
    public class PaidActionOperationDataForm : AbstractDataWinForm<PaidAction>
    {
    }
}
