using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data.Attraction
{
    /// <summary>
    /// An attraction (dbo.AttractionSet) of a mark.
    /// </summary>
    public class Attraction : DomainObject
    {
        public long? AttractionMark_Id { get; set; }

        public AttractionMark AttractionMark { get; set; }
    }
}
