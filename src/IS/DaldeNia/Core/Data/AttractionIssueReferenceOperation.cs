using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A certificate of registration actions on an attraction. Its data come with the operation forms (issue 11); the journal only names the type.
    /// </summary>
    public class AttractionIssueReferenceOperation : DomainObject
    {
    }
}
