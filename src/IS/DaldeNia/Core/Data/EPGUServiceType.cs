using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A portal (EPGU) service of a region for which statements are made, for physical and/or juridical persons.
    /// </summary>
    public class EPGUServiceType : DomainObject
    {
        /// <summary>The ServiceGroupType of the service.</summary>
        public long ServiceGroup { get; set; }

        public int RegionCode { get; set; }

        public bool IsPhysical { get; set; }

        public bool IsJuridical { get; set; }

        public string ShortDescription { get; set; }
    }
}
