using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A registration of an attraction owned by a person.
    /// </summary>
    public class AttractionRegistrationOperation : DomainObject
    {
        public long? Person_Id { get; set; }

        public string Name { get; set; }

        public string FactoryNumber { get; set; }

        public string RegistrationNumber { get; set; }

        public DateTime? RegistrationDate { get; set; }
    }
}
