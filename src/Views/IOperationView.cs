/*
 * A grid of OperationView rows that also exposes an edit form for the Operation entity itself.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Operation.Views
{
    /// <summary>
    /// Представление реестра совершаемых действий
    /// </summary>
    public interface IOperationView : IOperationDataView<OperationView>
    {
        /// <summary>
        /// The name is qualified because, inside this namespace, the bare name Operation resolves
        /// to the IS.DaldeNia.UI.Operation namespace.
        /// </summary>
        IExecutableForm<Platform.Core.Data.Operation> OperationEditForm { get; }
    }
}
