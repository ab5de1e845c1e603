using System;
using System.Collections.Generic;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>
    /// Rows of the checkup list (view dbo.USMTCheckupOperationView).
    /// </summary>
    public class USMTCheckupOperationViewDAO : GenericDAO<USMTCheckupOperationView>
    {
        public USMTCheckupOperationViewDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>Checkups received in the period (by CreatedOn), of one inspectorate or (null) of all; newest first.</summary>
        public List<USMTCheckupOperationView> GetByDate(long? inspectorateId, DateTime? from, DateTime? to)
        {
            return Set.SqlQuery("select * from dbo.USMTCheckupOperationView where ({0}::bigint is null or Inspectorate_Id = {0})"
                                + " and ({1}::timestamp is null or CreatedOn >= {1}) and ({2}::timestamp is null or CreatedOn <= {2})"
                                + " order by CreatedOn desc, Id desc", inspectorateId, from, to);
        }
    }
}
