using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A ban on a person's use of machines imposed by the bailiffs (FSSP), in force from its begin date until its end
    /// date (or with no end date).
    /// </summary>
    public class UTMLimitationByFSSP : DomainObject
    {
        public long Person_Id { get; set; }

        /// <summary>Number of the bailiff's decision.</summary>
        public string DocumentNumber { get; set; }

        public DateTime? BeginDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string Note { get; set; }

        /// <summary>The inspectorate that entered the ban.</summary>
        public long? Inspectorate_Id { get; set; }

        public override string Error
        {
            get
            {
                if (!BeginDate.HasValue)
                {
                    return "Не указана дата начала запрета.";
                }
                return EndDate.HasValue && EndDate < BeginDate ? "Дата окончания запрета раньше даты начала." : null;
            }
        }
    }
}
