using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A driving certificate (or temporary certificate) issued to a person.
    /// </summary>
    public class CommonCertificateOperation : DomainObject
    {
        public long? Person_Id { get; set; }

        public string Serie { get; set; }

        public string Number { get; set; }

        public string Categories { get; set; }

        public DateTime? IssueDate { get; set; }

        public DateTime? ValidDate { get; set; }

        public bool IsTemp { get; set; }
    }
}
