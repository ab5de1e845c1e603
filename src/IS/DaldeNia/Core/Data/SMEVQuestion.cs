using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A query to a federal service through SMEV. Only its key is used here (the portal message card looks
    /// the query up); the SMEV queries screen gives it the rest.
    /// </summary>
    public class SMEVQuestion : DomainObject
    {
    }
}
