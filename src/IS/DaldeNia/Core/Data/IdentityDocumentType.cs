using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A type of identity document (reference list).
    /// </summary>
    public class IdentityDocumentType : DomainObject
    {
        public string Name { get; set; }
    }
}
