using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.Views.Controls
{
    /// <summary>
    /// Makes the special document block of an edit view model.
    /// </summary>
    public static class SpecialDocumentViewModelExtensions
    {
        /// <summary>
        /// The block for a document of <paramref name="specialDocumentType_Id"/>; the blank itself (document, flags)
        /// belongs to the special document module, which is not in this build.
        /// </summary>
        public static SpecialDocumentViewModel CreateSpecialDocumentViewModel(this ValidationViewModel viewModel,
            long specialDocumentType_Id, object document, bool isReadOnly, bool isRequired, bool isBlock)
        {
            return new SpecialDocumentViewModel(specialDocumentType_Id);
        }
    }
}
