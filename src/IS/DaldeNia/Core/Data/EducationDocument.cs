using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A training document of a person (for a driving certificate).
    /// </summary>
    public class EducationDocument : DomainObject
    {
        public long? Person_Id { get; set; }

        public string Serie { get; set; }

        public string Number { get; set; }

        public DateTime? IssueDate { get; set; }

        public string Organization { get; set; }
    }
}
