using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An oral admonishment given to a person.
    /// </summary>
    public class AdministrativeAdmonishment : DomainObject
    {
        public long? Person_Id { get; set; }

        public DateTime? AdmonishmentDate { get; set; }

        public string Note { get; set; }
    }
}
