using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A prescription given to a person to remedy a violation.
    /// </summary>
    public class AdministrativePrescription : DomainObject
    {
        public long? Person_Id { get; set; }

        public string Number { get; set; }

        public DateTime? PrescriptionDate { get; set; }

        public string Content { get; set; }

        public DateTime? ExecutionDate { get; set; }
    }
}
