using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A report on stopping a violation of a person.
    /// </summary>
    public class Presentment : DomainObject
    {
        public long? Person_Id { get; set; }

        public string Number { get; set; }

        public DateTime? PresentmentDate { get; set; }

        public string Note { get; set; }
    }
}
