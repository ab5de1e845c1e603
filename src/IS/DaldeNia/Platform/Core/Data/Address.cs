namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A person's address as one line (for exports).
    /// </summary>
    public class Address
    {
        public string FullAddress { get; set; }
    }
}
