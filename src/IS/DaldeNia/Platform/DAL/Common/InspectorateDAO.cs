using System.Collections.Generic;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Inspectorates.
    /// </summary>
    public class InspectorateDAO : GenericDAO<Inspectorate>
    {
        public InspectorateDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// All inspectorates but the one with code 0 (the regional inspectorate).
        /// </summary>
        public List<Inspectorate> GetAllWithoutZeroInspectorate()
        {
            return Set.SqlQuery("select * from dbo.InspectorateSet where Code is distinct from 0 order by Code");
        }
    }
}
