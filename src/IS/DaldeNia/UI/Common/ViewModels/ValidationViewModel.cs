namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Base of the view models that check and save a record (the edit view models); an edit view
    /// model opened from another one gets that one as its parent.
    /// </summary>
    public abstract class ValidationViewModel : AbstractViewModel
    {
    }
}
