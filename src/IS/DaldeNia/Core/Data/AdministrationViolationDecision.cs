using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// The decision on an administrative violation: the resolution and the date the fine is due.
    /// </summary>
    public class AdministrationViolationDecision : DomainObject
    {
        public string ResolutionSerieNumber { get; set; }
        public DateTime? MaxPerfomanceDate { get; set; }
    }
}
