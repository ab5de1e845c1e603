using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    /// <summary>
    /// The list of the person's temporary registrations.
    /// </summary>
    public interface ITempRegistrationOperationDataView : IOperationDataView<TempRegistrationOperation>
    {
    }
}
