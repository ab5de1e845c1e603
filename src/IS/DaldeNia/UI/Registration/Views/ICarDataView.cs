using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    /// <summary>
    /// A list of machines: the car card (EditForm) and the owner's card.
    /// </summary>
    public interface ICarDataView : IDataView<CarView>
    {
        IExecutableForm<PersonView> PersonOperationEditForm { get; }
    }
}
