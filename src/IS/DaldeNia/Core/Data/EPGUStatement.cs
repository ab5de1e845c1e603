using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A statement of a person made for a portal (EPGU) service.
    /// </summary>
    public class EPGUStatement : DomainObject
    {
        public long Person_Id { get; set; }

        public long EPGUServiceType_Id { get; set; }

        /// <summary>Made for a physical (true) or a juridical person.</summary>
        public bool IsPhysical { get; set; }

        /// <summary>Number of the statement on the portal.</summary>
        public string Number { get; set; }

        public DateTime? StatementDate { get; set; }

        public string Note { get; set; }

        public long? Inspectorate_Id { get; set; }

        public long? Inspector_Id { get; set; }

        public override string Error
        {
            get { return StatementDate.HasValue ? null : "Не указана дата заявления."; }
        }
    }
}
