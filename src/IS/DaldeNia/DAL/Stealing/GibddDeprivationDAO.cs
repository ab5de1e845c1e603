/*
 * Reads one person's deprivation rows from dbo.GibddDeprivationSet through the base GenericDAO's
 * Set, within the unit of work handed to the constructor.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Stealing
{
    /// <summary>
    /// Rows of dbo.GibddDeprivationSet.
    /// </summary>
    public class GibddDeprivationDAO : GenericDAO<GibddDeprivation>
    {
        public GibddDeprivationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<GibddDeprivation> GetByPerson(long personId)
        {
            // The query sorts by DecisionDate alone, so rows with the same decision date come back
            // in no defined order.
            return Set.SqlQuery("select * from dbo.GibddDeprivationSet where Person_Id = {0} order by DecisionDate desc", personId);
        }
    }
}
