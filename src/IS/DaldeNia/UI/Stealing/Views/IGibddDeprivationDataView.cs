using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Stealing.Views
{
    /// <summary>
    /// The list of the person's deprivations of the right to drive by GIBDD materials.
    /// </summary>
    public interface IGibddDeprivationDataView : IOperationDataView<GibddDeprivation>
    {
    }
}
