namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// A list view of operations (journals and registers).
    /// </summary>
    public interface IOperationDataView<T> : IDataView<T>
    {
    }
}
