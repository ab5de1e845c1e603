namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// A list view: the form its records are added, edited and shown in.
    /// </summary>
    public interface IDataView<T> : IView
    {
        IExecutableForm<T> EditForm { get; }
    }
}
