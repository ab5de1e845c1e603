/*
 * Lists one person's restriction rows from dbo.PersonRestrictionSet by raw SQL on the unit of work
 * given to the constructor.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>
    /// Rows of dbo.PersonRestrictionSet.
    /// </summary>
    public class PersonRestrictionDAO : GenericDAO<PersonRestriction>
    {
        public PersonRestrictionDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<PersonRestriction> GetByPerson(long personId)
        {
            // The filter and the RestrictionDate ordering happen in SQL, so callers receive rows
            // already sorted.
            return Set.SqlQuery("select * from dbo.PersonRestrictionSet where Person_Id = {0} order by RestrictionDate desc", personId);
        }
    }
}
