/*
 * Lets a list whose rows are the records themselves use the four-type data view model, by passing
 * TItem as both its row and record type.
 */
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// A list whose rows are the records themselves (<typeparamref name="TItem"/>).
    /// </summary>
    public abstract class AbstractDataViewModel<TItem, TDAO, TView> : AbstractDataViewModel<TItem, TItem, TDAO, TView>
        where TItem : DomainObject, new()
        where TDAO : class
        where TView : class, IDataView<TItem>
    {
        /// <summary>
        /// Each constructor here only forwards its arguments to the matching base constructor and
        /// adds no state of its own.
        /// </summary>
        protected AbstractDataViewModel(TView view)
            : base(view)
        {
        }

        protected AbstractDataViewModel(DataFormExecuteType executeType, TView view)
            : base(executeType, view)
        {
        }

        protected AbstractDataViewModel(DataFormExecuteType executeType, TView view, object[] properties)
            : base(executeType, view, properties)
        {
        }
    }
}
