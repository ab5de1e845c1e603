using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A revision (inspection) of a person, scheduled or not.
    /// </summary>
    public class Revision : DomainObject
    {
        public long? Person_Id { get; set; }

        public DateTime? RevisionDate { get; set; }

        public bool IsScheduled { get; set; }

        public string Result { get; set; }
    }
}
