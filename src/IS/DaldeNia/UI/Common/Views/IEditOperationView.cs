using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.Views
{
    /// <summary>
    /// An operation edit form's forms of the payment module: a new payment document, the choice of a
    /// payment document, the list of the operation's fees and the choice of a GIS GMP charge.
    /// </summary>
    public interface IEditOperationView
    {
        IExecutableForm<PersonPaymentView> AddPaymentDocumentForm { get; }

        IExecutableDataForm<PersonPaymentView> PaymentDocumentDataSelectForm { get; }

        IExecutableDataForm<Platform.Core.Data.PaidAction> ShowPaidActionsForm { get; }

        IExecutableDataForm<GISGMPChargeView> SelectedChargeDataForm { get; }
    }
}
