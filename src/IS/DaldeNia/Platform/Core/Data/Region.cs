namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A region (subject of the Russian Federation).
    /// </summary>
    public class Region : DomainObject
    {
        public string Name { get; set; }

        /// <summary>Two-digit region code (68 for Tambov).</summary>
        public int Code { get; set; }

        /// <summary>KLADR code of the region, the key of the address classifier queries.</summary>
        public string KladrCode { get; set; }

        public bool IsActive { get; set; }
    }
}
