using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// An operation's edit view model as a form opened from it sees it: that form adds fees to the operation.
    /// </summary>
    public interface IAbstractOperationEditViewModel
    {
        void AddPaidAction(Platform.Core.Data.Operation operation, PaidAction paidAction, bool refresh);
    }
}
