using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A payment document (invoice) of a person (view dbo.PersonPaymentView over dbo.PersonPaymentSet).
    /// </summary>
    public class PersonPaymentView : DomainObject
    {
        public long? Person_Id { get; set; }

        public string Number { get; set; }

        public DateTime? DocumentDate { get; set; }

        public decimal? Amount { get; set; }

        public string Purpose { get; set; }
    }
}
