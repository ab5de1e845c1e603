using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A temporary registration of a machine of a person, made by an inspectorate.
    /// </summary>
    public class TempRegistrationOperation : DomainObject
    {
        public long? Person_Id { get; set; }

        public string Mark { get; set; }

        public string FactoryNumber { get; set; }

        public DateTime? BeginDate { get; set; }

        public DateTime? EndDate { get; set; }

        public long? Inspectorate_Id { get; set; }
    }
}
