using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>
    /// Rows of dbo.TempRegistrationOperationSet.
    /// </summary>
    public class TempRegistrationOperationDAO : GenericDAO<TempRegistrationOperation>
    {
        public TempRegistrationOperationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<TempRegistrationOperation> GetByPerson(long personId)
        {
            return Set.SqlQuery("select * from dbo.TempRegistrationOperationSet where Person_Id = {0} order by BeginDate desc", personId);
        }

        /// <summary>The person's rows made by other inspectorates than the given one, newest first.</summary>
        public List<TempRegistrationOperation> GetByPersonOtherInspectorate(long personId, long inspectorateId)
        {
            return Set.SqlQuery("select * from dbo.TempRegistrationOperationSet where Person_Id = {0} and Inspectorate_Id <> {1} order by BeginDate desc", personId, inspectorateId);
        }
    }
}
