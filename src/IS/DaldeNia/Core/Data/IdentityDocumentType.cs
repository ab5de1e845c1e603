using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A type of identity document (reference list).
    /// </summary>
    public class IdentityDocumentType : DomainObject
    {
        public string Name { get; set; }

        /// <summary>Code of the document type in the tax service's classifier (21 is the passport of the Russian Federation).</summary>
        public int? Code { get; set; }
    }
}
