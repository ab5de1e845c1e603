namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A fee of an operation (dbo.PaidActionSet): its paid action type, price, KBK and what of it is paid.
    /// </summary>
    public class PaidAction : DomainObject
    {
        private Operation _operation;

        public long? Operation_Id { get; set; }
        public long? PaidActionType_Id { get; set; }
        public decimal? Price { get; set; }
        public decimal Paid { get; set; }
        public string KBK { get; set; }

        /// <summary>The fee's kind, where the loader or the form that added the fee set it.</summary>
        public PaidActionType InternalPaidActionType { get; set; }

        /// <summary>The operation of the fee; setting it puts the fee into the operation's list.</summary>
        public Operation Operation
        {
            get { return _operation; }
            set
            {
                _operation = value;
                if (value != null && !value.PaidAction.Contains(this))
                {
                    value.PaidAction.Add(this);
                }
            }
        }
    }
}
