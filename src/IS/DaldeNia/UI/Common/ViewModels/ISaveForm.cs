namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// A form that keeps its settings (layout, filters) when it closes.
    /// </summary>
    public interface ISaveForm
    {
        void SaveForm();
    }
}
