using System;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A state of a blank (dbo.SpecialDocumentStateSet) set by an inspector, and by the operation that booked the blank,
    /// if one did.
    /// </summary>
    public class SpecialDocumentState : DomainObject
    {
        public long? SpecialDocument_Id { get; set; }
        public long? SpecialDocumentStateType_Id { get; set; }
        public long? Inspector_Id { get; set; }
        public long? Operation_Id { get; set; }
        public DateTime? ChangeDate { get; set; }

        public SpecialDocumentStateType SpecialDocumentStateType { get; set; }

        public Inspector Inspector { get; set; }
    }
}
