using System;
using System.Collections.Generic;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Rows of the restrictions list (view dbo.USMTCarRestrictionAboutRegistrationView).
    /// </summary>
    public class USMTCarRestrictionAboutRegistrationViewDAO : GenericDAO<USMTCarRestrictionAboutRegistrationView>
    {
        public USMTCarRestrictionAboutRegistrationViewDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>Requests made in the period, of one inspectorate or (null) of all; newest first.</summary>
        public List<USMTCarRestrictionAboutRegistrationView> GetByDate(long? inspectorateId, DateTime? from, DateTime? to)
        {
            return Set.SqlQuery("select * from dbo.USMTCarRestrictionAboutRegistrationView where ({0}::bigint is null or Inspectorate_Id = {0})"
                                + " and ({1}::timestamp is null or CreateDate >= {1}) and ({2}::timestamp is null or CreateDate <= {2})"
                                + " order by CreateDate desc, Id desc", inspectorateId, from, to);
        }
    }
}
