using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Deprivation of a person's right to drive machines on materials of the traffic police (GIBDD).
    /// </summary>
    public class GibddDeprivation : DomainObject
    {
    }
}
