using System;
using System.Collections.Generic;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>
    /// Rows of the deregistration notices list (view dbo.USMTCarDeregistrationOperationView).
    /// </summary>
    public class USMTCarDeregistrationOperationViewDAO : GenericDAO<USMTCarDeregistrationOperationView>
    {
        public USMTCarDeregistrationOperationViewDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>Notices received in the period (by CreatedOn), newest first.</summary>
        public List<USMTCarDeregistrationOperationView> GetByDate(DateTime? from, DateTime? to)
        {
            return Set.SqlQuery("select * from dbo.USMTCarDeregistrationOperationView where ({0}::timestamp is null or CreatedOn >= {0})"
                                + " and ({1}::timestamp is null or CreatedOn <= {1}) order by CreatedOn desc, Id desc", from, to);
        }
    }
}
