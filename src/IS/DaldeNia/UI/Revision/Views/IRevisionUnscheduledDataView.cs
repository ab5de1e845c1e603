using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Revision.Views
{
    /// <summary>
    /// The list of the person's unscheduled revisions.
    /// </summary>
    public interface IRevisionUnscheduledDataView : IOperationDataView<Core.Data.Revision>
    {
    }
}
