using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An administrative violation, with its decision (exported with the fines to the payments system).
    /// </summary>
    public class AdministrativeViolation : DomainObject
    {
        /// <summary>The decision (not a column).</summary>
        public AdministrationViolationDecision AdministrationViolationDecision { get; set; }
    }
}
