using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// The journal of one person's operations.
    /// </summary>
    public abstract class AbstractOperationDataViewModel<TRow, TDAO, TView> : AbstractDataViewModel<TRow, TDAO, TView>
        where TRow : DomainObject, new()
        where TDAO : class
        where TView : class, IOperationDataView<TRow>
    {
        /// <summary>The Id of the person whose operations are listed; null without a person.</summary>
        protected long? _person_Id;

        protected AbstractOperationDataViewModel(TView view, PersonView currentPerson)
            : base(view)
        {
            _person_Id = currentPerson == null ? (long?)null : currentPerson.Id;
        }
    }
}
