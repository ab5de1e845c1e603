using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A node of the tree of person groups in the person register.
    /// </summary>
    public class PersonGroup : DomainObject
    {
        public string Name { get; set; }

        /// <summary>Key of the node.</summary>
        public PersonGroupType PersonGroupType { get; set; }

        /// <summary>Key of the parent node; null for the root.</summary>
        public PersonGroupType? ParentPersonGroupType { get; set; }
    }
}
