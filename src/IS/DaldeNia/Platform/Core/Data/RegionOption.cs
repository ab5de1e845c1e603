namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A regional option: a setting of the region's database, read by its number (the Id).
    /// The named numbers are constants of this class.
    /// </summary>
    public class RegionOption : DomainObject
    {
        /// <summary>Option "statements of the EPGU portal are used": "1" shows the statement menu in the person register.</summary>
        public const long IsEpgu = 200;

        /// <summary>The option's value as text ("0"/"1" for switches).</summary>
        public string ValueData { get; set; }
    }
}
