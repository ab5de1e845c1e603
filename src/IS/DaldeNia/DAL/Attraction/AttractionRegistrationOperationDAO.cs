/*
 * Reads one person's attraction registrations from dbo.AttractionRegistrationOperationSet through
 * the unit of work the DAO is built on.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// Rows of dbo.AttractionRegistrationOperationSet.
    /// </summary>
    public class AttractionRegistrationOperationDAO : GenericDAO<AttractionRegistrationOperation>
    {
        public AttractionRegistrationOperationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<AttractionRegistrationOperation> GetByPerson(long personId)
        {
            // personId fills {0} as a parameter; under desc, PostgreSQL puts rows with a null
            // RegistrationDate first.
            return Set.SqlQuery("select * from dbo.AttractionRegistrationOperationSet where Person_Id = {0} order by RegistrationDate desc", personId);
        }
    }
}
