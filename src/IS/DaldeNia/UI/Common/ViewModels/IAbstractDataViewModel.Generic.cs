namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// A list view model of rows of type T.
    /// </summary>
    public interface IAbstractDataViewModel<T> : IAbstractDataViewModel
    {
        T SelectedItem { get; }
    }
}
