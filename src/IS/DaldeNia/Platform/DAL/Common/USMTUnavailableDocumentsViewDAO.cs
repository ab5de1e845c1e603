using System;
using System.Collections.Generic;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Rows of the unavailable documents list (view dbo.USMTUnavailableDocumentsView).
    /// </summary>
    public class USMTUnavailableDocumentsViewDAO : GenericDAO<USMTUnavailableDocumentsView>
    {
        public USMTUnavailableDocumentsViewDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>Documents reported in the period (by CreateDate), of one inspectorate or (null) of all; newest first.</summary>
        public List<USMTUnavailableDocumentsView> GetByDate(long? inspectorateId, DateTime? from, DateTime? to)
        {
            return Set.SqlQuery("select * from dbo.USMTUnavailableDocumentsView where ({0}::bigint is null or Inspectorate_Id = {0})"
                                + " and ({1}::timestamp is null or CreateDate >= {1}) and ({2}::timestamp is null or CreateDate <= {2})"
                                + " order by CreateDate desc, Id desc", inspectorateId, from, to);
        }
    }
}
