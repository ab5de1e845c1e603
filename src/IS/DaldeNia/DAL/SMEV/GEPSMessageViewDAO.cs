using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.SMEV
{
    /// <summary>
    /// Portal (GEPS) messages (view dbo.GEPSMessageView).
    /// </summary>
    public class GEPSMessageViewDAO : GenericDAO<GEPSMessageView>
    {
        public GEPSMessageViewDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Messages to the person (to anyone when null) dated from <paramref name="start"/> to <paramref name="end"/>;
        /// a null bound does not limit.
        /// </summary>
        public List<GEPSMessageView> Get(long? personId, DateTime? start, DateTime? end)
        {
            return Set.SqlQuery("select * from dbo.GEPSMessageView where ({0}::bigint is null or Person_Id = {0}::bigint)"
                                + " and ({1}::timestamp is null or MessageDate >= {1}::timestamp)"
                                + " and ({2}::timestamp is null or MessageDate <= {2}::timestamp)",
                                personId, start, end);
        }
    }
}
