using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data.Attraction
{
    /// <summary>
    /// A mark of attractions (dbo.AttractionMarkSet) in its group (the attraction's subtype).
    /// </summary>
    public class AttractionMark : DomainObject
    {
        public string Name { get; set; }

        public long? AttractionMarkGroup_Id { get; set; }

        public AttractionMarkGroup AttractionMarkGroup { get; set; }
    }
}
