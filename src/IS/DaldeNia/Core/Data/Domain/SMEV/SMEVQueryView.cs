using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data.Domain.SMEV
{
    /// <summary>
    /// A row of the SMEV query register (SQL view dbo.SMEVQueryView over dbo.SMEVQuestionSet): the query with its
    /// kind as the register names it ("ФНС/ЕГРЮЛ", "ФНС/ЕГРИППолные" ...), person, inspector and whether it is answered.
    /// </summary>
    public class SMEVQueryView : DomainObject
    {
        public string Type { get; set; }
        public bool? IsGotResult { get; set; }
        public long? Inspector_Id { get; set; }
        public string InspectorName { get; set; }
        public long? Inspectorate_Id { get; set; }
        public long? Person_Id { get; set; }
        public string PersonName { get; set; }

        /// <summary>The query's identifier at the SMEV service (the number the service gave it).</summary>
        public string SMEVIdentifire { get; set; }

        public DateTime QuestionDate { get; set; }
        public string QueryText { get; set; }
        public string ResultText { get; set; }
    }
}
