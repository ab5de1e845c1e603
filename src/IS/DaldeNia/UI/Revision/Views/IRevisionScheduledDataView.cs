using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Revision.Views
{
    /// <summary>
    /// The list of the person's scheduled revisions.
    /// </summary>
    public interface IRevisionScheduledDataView : IOperationDataView<Core.Data.Revision>
    {
    }
}
