using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Deprivation of a person's right to drive machines on materials of the traffic police (GIBDD), by a decision.
    /// It is in force from its begin date until its end date (or with no end date).
    /// </summary>
    public class GibddDeprivation : DomainObject
    {
        public long? Person_Id { get; set; }

        public string DecisionNumber { get; set; }

        public DateTime? DecisionDate { get; set; }

        public DateTime? BeginDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string Note { get; set; }

        /// <summary>The inspectorate that entered the deprivation.</summary>
        public long? Inspectorate_Id { get; set; }

        public override string Error
        {
            get
            {
                if (!BeginDate.HasValue)
                {
                    return "Не указана дата начала лишения.";
                }
                return EndDate.HasValue && EndDate < BeginDate ? "Дата окончания лишения раньше даты начала." : null;
            }
        }
    }
}
