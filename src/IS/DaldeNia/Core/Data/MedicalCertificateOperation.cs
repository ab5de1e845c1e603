using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An operation "theory exam on traffic rules" with the person's medical certificate. Its data come with the operation forms (issue 11); the journal only names the type.
    /// </summary>
    public class MedicalCertificateOperation : DomainObject
    {
    }
}
