using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// An edit form opened on one record. Execute is modal: it returns when the form is closed,
    /// after <paramref name="after"/> has been called for a saved record.
    /// </summary>
    public interface IExecutableForm<T>
    {
        void Execute(ExecuteType executeType, T item = default(T), AfterExecuteAction<T> after = null, params object[] properties);

        /// <summary>Opens the form as it was set up when made; modal.</summary>
        void Execute();
    }
}
