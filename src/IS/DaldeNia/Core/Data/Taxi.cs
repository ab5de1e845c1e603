/*
 * A taxi permit record tied to a person by Person_Id: its permit and car numbers, its issue date
 * and the date it is valid until.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A taxi permit of a person.
    /// </summary>
    public class Taxi : DomainObject
    {
        public long? Person_Id { get; set; }

        public string PermitNumber { get; set; }

        public string CarNumber { get; set; }

        public DateTime? IssueDate { get; set; }

        public DateTime? ValidDate { get; set; }
    }
}
