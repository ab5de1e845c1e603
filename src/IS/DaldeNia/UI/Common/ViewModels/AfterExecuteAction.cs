namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Called with the record a form has finished with (saved, chosen), so the caller can refresh.
    /// </summary>
    public delegate void AfterExecuteAction<T>(T item);
}
