namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// The group a fee is paid to: 2 the state duty, 3 the Gostekhnadzor fee.
    /// </summary>
    public class PaymentGroup : DomainObject
    {
    }
}
