namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A special document (blank) an operation gave or recorded (dbo.OperationSpecialDocumentSet), of a document type.
    /// </summary>
    public class OperationSpecialDocument : DomainObject
    {
        public long? Operation_Id { get; set; }

        public long? SpecialDocumentType_Id { get; set; }

        public long? SpecialDocument_Id { get; set; }

        public SpecialDocument SpecialDocument { get; set; }
    }
}
