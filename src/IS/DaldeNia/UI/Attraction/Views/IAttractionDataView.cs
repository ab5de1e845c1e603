using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Attraction.Views
{
    /// <summary>
    /// The list of the person's registered attractions.
    /// </summary>
    public interface IAttractionDataView : IOperationDataView<AttractionRegistrationOperation>
    {
    }
}
