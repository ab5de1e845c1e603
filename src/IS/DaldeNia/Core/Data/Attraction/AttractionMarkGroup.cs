using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data.Attraction
{
    /// <summary>
    /// A group of attraction marks (dbo.AttractionMarkGroupSet): a type of attractions, or a subtype within its parent type.
    /// </summary>
    public class AttractionMarkGroup : DomainObject
    {
        public string Name { get; set; }

        public long? ParentAttractionMarkGroup_Id { get; set; }

        public AttractionMarkGroup ParentAttractionMarkGroup { get; set; }
    }
}
