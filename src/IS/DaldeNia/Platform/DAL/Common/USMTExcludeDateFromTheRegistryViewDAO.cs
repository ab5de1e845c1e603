using System;
using System.Collections.Generic;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Rows of the exclusion lists (view dbo.USMTExcludeDateFromTheRegistryView), by registry type.
    /// </summary>
    public class USMTExcludeDateFromTheRegistryViewDAO : GenericDAO<USMTExcludeDateFromTheRegistryView>
    {
        public USMTExcludeDateFromTheRegistryViewDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>Requests of the registry type made in the period, of one inspectorate or (null) of all; newest first.</summary>
        public List<USMTExcludeDateFromTheRegistryView> GetByDate(long? inspectorateId, DateTime? from, DateTime? to, long registryType)
        {
            return Set.SqlQuery("select * from dbo.USMTExcludeDateFromTheRegistryView where RegistryType = {3}"
                                + " and ({0}::bigint is null or Inspectorate_Id = {0})"
                                + " and ({1}::timestamp is null or CreateDate >= {1}) and ({2}::timestamp is null or CreateDate <= {2})"
                                + " order by CreateDate desc, Id desc", inspectorateId, from, to, registryType);
        }

        /// <summary>All requests of the registry type; newest first.</summary>
        public List<USMTExcludeDateFromTheRegistryView> GetAll(long registryType)
        {
            return Set.SqlQuery("select * from dbo.USMTExcludeDateFromTheRegistryView where RegistryType = {0} order by CreateDate desc, Id desc",
                                registryType);
        }
    }
}
