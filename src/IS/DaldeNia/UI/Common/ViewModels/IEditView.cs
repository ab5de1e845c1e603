namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// An edit form as its view model sees it.
    /// </summary>
    public interface IEditView : IView
    {
        /// <summary>Shows or hides the loading panel of a form that loads for long.</summary>
        void VisibleLoadForm(bool visible);

        /// <summary>Adds a line to the loading panel's text.</summary>
        void SetLoadTexttWithNewLine(string text);

        /// <summary>Closes the form; the view model calls it when it has finished.</summary>
        void Close();
    }
}
