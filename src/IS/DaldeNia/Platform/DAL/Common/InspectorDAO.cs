/*
 * Reads inspectors within the unit of work it is given. Current.SignIn takes one inspector by Id
 * from here, and GetByInspectorateId lists the inspectors whose Inspectorate_Id matches.
 */
using System.Collections.Generic;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Inspectors (users).
    /// </summary>
    public class InspectorDAO : GenericDAO<Inspector>
    {
        public InspectorDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Inspectors of an inspectorate.
        /// </summary>
        public List<Inspector> GetByInspectorateId(long inspectorateId)
        {
            return Set.SqlQuery("select * from dbo.InspectorSet where Inspectorate_Id = {0}", inspectorateId);
        }
    }
}
