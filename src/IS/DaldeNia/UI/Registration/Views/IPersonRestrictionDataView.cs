using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    /// <summary>
    /// The list of the restrictions placed on the person.
    /// </summary>
    public interface IPersonRestrictionDataView : IOperationDataView<PersonRestriction>
    {
    }
}
