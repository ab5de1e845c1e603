using System;
using System.Collections.Generic;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL
{
    /// <summary>
    /// Rows of the written-off or stolen special documents list (view dbo.USMTWrittenOrStealingSpecialDocumentView).
    /// </summary>
    public class USMTWrittenOrStealingSpecialDocumentViewDAO : GenericDAO<USMTWrittenOrStealingSpecialDocumentView>
    {
        public USMTWrittenOrStealingSpecialDocumentViewDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>Documents reported in the period (by CreateDate), of one inspectorate or (null) of all; newest first.</summary>
        public List<USMTWrittenOrStealingSpecialDocumentView> GetByDate(long? inspectorateId, DateTime? from, DateTime? to)
        {
            return Set.SqlQuery("select * from dbo.USMTWrittenOrStealingSpecialDocumentView where ({0}::bigint is null or Inspectorate_Id = {0})"
                                + " and ({1}::timestamp is null or CreateDate >= {1}) and ({2}::timestamp is null or CreateDate <= {2})"
                                + " order by CreateDate desc, Id desc", inspectorateId, from, to);
        }
    }
}
