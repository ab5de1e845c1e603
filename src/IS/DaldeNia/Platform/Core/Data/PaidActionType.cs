namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A kind of fee (dbo.PaidActionTypeSet) with its price and KBK: seeded for an operation type (OperationType_Id),
    /// or added for an exam action (ActionType_Id); PaymentGroup_Id 2 is the state duty, 3 the Gostekhnadzor fee.
    /// </summary>
    public class PaidActionType : DomainObject
    {
        public string Name { get; set; }
        public string ShortName { get; set; }
        public decimal? Price { get; set; }
        public string KBK { get; set; }
        public bool IsActive { get; set; }
        public long? OperationType_Id { get; set; }
        public long? ActionType_Id { get; set; }
        public long PaymentGroup_Id { get; set; }

        public PaymentGroup PaymentGroup
        {
            get { return new PaymentGroup { Id = PaymentGroup_Id }; }
        }
    }
}
