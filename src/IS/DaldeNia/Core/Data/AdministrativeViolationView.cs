using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An administrative violation of a person (view dbo.AdministrativeViolationView over dbo.AdministrativeViolationSet).
    /// </summary>
    public class AdministrativeViolationView : DomainObject
    {
        public long? Person_Id { get; set; }

        public DateTime? ViolationDate { get; set; }

        public string Article { get; set; }

        public decimal? Fine { get; set; }

        public bool IsPaid { get; set; }
    }
}
