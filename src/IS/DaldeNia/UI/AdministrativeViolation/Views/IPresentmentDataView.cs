using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.AdministrativeViolation.Views
{
    /// <summary>
    /// The list of the person's reports on stopped violations.
    /// </summary>
    public interface IPresentmentDataView : IOperationDataView<Presentment>
    {
    }
}
