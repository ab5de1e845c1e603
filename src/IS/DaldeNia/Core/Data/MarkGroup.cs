using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A group of machine marks (tractors, self-propelled machines, trailers ...), possibly inside a parent group.
    /// </summary>
    public class MarkGroup : DomainObject
    {
        public string Name { get; set; }

        public long? ParentMarkGroup_Id { get; set; }
    }
}
