using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A blank booked by an operation (dbo.OperationSpecialDocumentSet).
    /// </summary>
    public class OperationSpecialDocument : DomainObject
    {
        public long? Operation_Id { get; set; }
        public long? SpecialDocument_Id { get; set; }
        public long? SpecialDocumentType_Id { get; set; }

        public Platform.Core.Data.SpecialDocument SpecialDocument { get; set; }
    }
}
