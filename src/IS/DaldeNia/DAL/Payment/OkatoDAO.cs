using System.Collections.Generic;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.Payment
{
    /// <summary>
    /// Territory codes (OKTMO) of the inspectorates.
    /// </summary>
    public class OkatoDAO : GenericDAO<OKATO>
    {
        public OkatoDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// The codes of the inspectorate's territory, by code.
        /// </summary>
        public List<OKATO> GetByInspectorateId(long inspectorateId)
        {
            return Set.SqlQuery("select * from dbo.OKATOSet where Inspectorate_Id = {0} order by Code", inspectorateId);
        }
    }
}
