namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// An edit view model of a record of type T.
    /// </summary>
    public interface IAbstractEditViewModel<T> : IAbstractEditViewModel
    {
        T Model { get; }

        /// <summary>
        /// Raised with the saved record when the view model has finished (before it closes its view);
        /// the form subscribes the caller's <see cref="AfterExecuteAction{T}"/>.
        /// </summary>
        event AfterExecuteAction<T> ExecutionFinished;
    }
}
