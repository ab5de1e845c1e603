using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    /// <summary>
    /// The list of the machines registered to the card's person.
    /// </summary>
    public interface ICarDataControlView : IOperationDataView<CarView>
    {
    }
}
