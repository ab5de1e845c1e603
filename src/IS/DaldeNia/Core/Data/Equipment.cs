using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A piece of equipment (diagnostic equipment) of a person.
    /// </summary>
    public class Equipment : DomainObject
    {
        public long? Person_Id { get; set; }

        public string Name { get; set; }

        public string SerialNumber { get; set; }

        public DateTime? CheckDate { get; set; }
    }
}
