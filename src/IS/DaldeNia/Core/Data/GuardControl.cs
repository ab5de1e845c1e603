using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A person put under guard control: operations on the person are watched.
    /// </summary>
    public class GuardControl : DomainObject
    {
        public bool IsPhysicalPerson { get; set; }

        public string Name { get; set; }

        public string INN { get; set; }

        public DateTime? BirthDate { get; set; }

        /// <summary>The inspectorate that put the person under control.</summary>
        public long? Inspectorate_Id { get; set; }

        public string Note { get; set; }

        public override string Error
        {
            get { return string.IsNullOrWhiteSpace(Name) && string.IsNullOrWhiteSpace(INN) ? "Не указано наименование лица." : null; }
        }
    }
}
