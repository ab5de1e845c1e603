using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data.Domain.NSI.Person.Views
{
    /// <summary>
    /// A person with SMEV queries (SQL view dbo.PersonSmevView): one row a query, so the period and the inspectorate
    /// of the query can be filtered; the persons list shows one row a person.
    /// </summary>
    public class PersonSmevView : DomainObject
    {
        public long? PersonGroup_Id { get; set; }
        public string Name { get; set; }
        public string Inn { get; set; }
        public string Ogrn { get; set; }
        public long? Inspectorate_Id { get; set; }

        /// <summary>Queries about the person in the period.</summary>
        public long QueryCount { get; set; }

        /// <summary>The latest query in the period.</summary>
        public DateTime LastQuestionDate { get; set; }
    }
}
