namespace IS.DaldeNia.UI.Operation.Views.Controls
{
    /// <summary>
    /// The special document (blank) block of an operation: its type and whether the operation has one.
    /// </summary>
    public class SpecialDocumentViewModel
    {
        public SpecialDocumentViewModel(long specialDocumentType_Id)
        {
            SpecialDocumentType_Id = specialDocumentType_Id;
        }

        public long SpecialDocumentType_Id { get; private set; }

        public bool HasSpecialDocument { get; set; }
    }
}
