using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// A list form opened with parameters. Execute is modal; <paramref name="after"/> gets the
    /// record chosen or made in it.
    /// </summary>
    public interface IExecutableDataForm<T>
    {
        void Execute(DataFormExecuteType executeType, AfterExecuteAction<T> after, params object[] properties);
    }
}
