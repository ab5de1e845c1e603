/*
 * Adds to the GenericDAO operations one query that lists a person's equipment rows through the
 * inherited set of the shared unit of work.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Equipment
{
    /// <summary>
    /// Rows of dbo.EquipmentSet.
    /// </summary>
    public class EquipmentDAO : GenericDAO<Core.Data.Equipment>
    {
        /// <summary>
        /// Only passes the unit of work on, so saves here write with the other DAOs on it.
        /// </summary>
        public EquipmentDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<Core.Data.Equipment> GetByPerson(long personId)
        {
            // Rows with a null CheckDate come first, as PostgreSQL puts nulls first when sorting
            // descending.
            return Set.SqlQuery("select * from dbo.EquipmentSet where Person_Id = {0} order by CheckDate desc", personId);
        }
    }
}
