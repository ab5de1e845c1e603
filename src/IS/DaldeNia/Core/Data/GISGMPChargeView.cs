using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A GIS GMP charge as the charge choice form lists it. Nothing in this build reads one.
    /// </summary>
    public class GISGMPChargeView : DomainObject
    {
    }
}
