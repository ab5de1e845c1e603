using System;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A message of the USMT register exchange (I01 checkup, I02 deregistration, I03 certificate or an outgoing request);
    /// messages of one exchange share <see cref="MessageId"/>.
    /// </summary>
    public class USMTInformationMessage : DomainObject
    {
        /// <summary>The exchange (group) the message belongs to.</summary>
        public Guid? MessageId { get; set; }

        /// <summary>I01, I02, I03 for incoming notices.</summary>
        public string MessageType { get; set; }

        /// <summary>Kind of the linked object: 8 checkup, 9 deregistration, 10 certificate.</summary>
        public int? ObjectType { get; set; }

        /// <summary>The object (row of the USMT list) the message was linked to.</summary>
        public long? USMTObject_Id { get; set; }

        public DateTime? CreatedOn { get; set; }

        public string Text { get; set; }

        /// <summary>The XML of the message as received.</summary>
        public string ResultXml { get; set; }

        /// <summary>An outgoing request: its kind (<see cref="Data.QueryType"/>); null for an incoming notice.</summary>
        public long? QueryType { get; set; }

        /// <summary>An outgoing request: the XML sent to the register.</summary>
        public string RequestXml { get; set; }

        /// <summary>An outgoing request: the inspectorate that made it; null for a notice to the whole region.</summary>
        public long? Inspectorate_Id { get; set; }
    }
}
