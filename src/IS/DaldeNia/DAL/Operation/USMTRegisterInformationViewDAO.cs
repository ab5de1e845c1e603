using System;
using System.Collections.Generic;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>
    /// Rows of the register of USMT information messages (view dbo.USMTInformationMessageView).
    /// </summary>
    public class USMTRegisterInformationViewDAO : GenericDAO<USMTInformationMessageView>
    {
        public USMTRegisterInformationViewDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Messages of the period (by CreatedOn) of the inspectorate, together with the notices to the whole region
        /// (no inspectorate); with a null inspectorate, all messages. Newest first.
        /// </summary>
        public List<USMTInformationMessageView> GetByDate(long? inspectorateId, DateTime? from, DateTime? to)
        {
            return Set.SqlQuery("select * from dbo.USMTInformationMessageView where ({0}::bigint is null or Inspectorate_Id = {0} or Inspectorate_Id is null)"
                                + " and ({1}::timestamp is null or CreatedOn >= {1}) and ({2}::timestamp is null or CreatedOn <= {2})"
                                + " order by CreatedOn desc, Id desc", inspectorateId, from, to);
        }
    }
}
