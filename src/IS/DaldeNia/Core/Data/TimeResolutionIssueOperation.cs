using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A temporary driving permission issued to a person.
    /// </summary>
    public class TimeResolutionIssueOperation : DomainObject
    {
        public long? Person_Id { get; set; }

        public string Serie { get; set; }

        public string Number { get; set; }

        public DateTime? IssueDate { get; set; }

        public DateTime? ValidDate { get; set; }
    }
}
