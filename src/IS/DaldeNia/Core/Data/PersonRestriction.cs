using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A restriction placed on a person (ban on registration actions, search).
    /// </summary>
    public class PersonRestriction : DomainObject
    {
        public long? Person_Id { get; set; }

        public string Kind { get; set; }

        public DateTime? RestrictionDate { get; set; }

        public DateTime? RemovingDate { get; set; }

        public string Note { get; set; }
    }
}
