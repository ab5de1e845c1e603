using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A transit plate issued for a machine of a person.
    /// </summary>
    public class TransitIssuance : DomainObject
    {
        public long? Person_Id { get; set; }

        public string Mark { get; set; }

        public string FactoryNumber { get; set; }

        public string TransitNumber { get; set; }

        public DateTime? IssueDate { get; set; }
    }
}
