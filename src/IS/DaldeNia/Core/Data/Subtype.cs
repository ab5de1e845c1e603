using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A subtype (form) of a type of special documents (dbo.SubtypeSet); IsAllowIssue marks the form now issued.
    /// </summary>
    public class Subtype : DomainObject
    {
        public string Name { get; set; }
        public long SpecialDocumentType_Id { get; set; }
        public bool IsAllowIssue { get; set; }
    }
}
