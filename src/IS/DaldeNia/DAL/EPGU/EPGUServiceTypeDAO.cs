using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.EPGU
{
    /// <summary>
    /// Portal (EPGU) services.
    /// </summary>
    public class EPGUServiceTypeDAO : GenericDAO<EPGUServiceType>
    {
        public EPGUServiceTypeDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// The services of a group (ServiceGroupType) offered in the region with this code.
        /// </summary>
        public List<EPGUServiceType> GetByGroupAndRegion(long serviceGroup, int regionCode)
        {
            return Set.SqlQuery("select * from dbo.EPGUServiceTypeSet where ServiceGroup = {0} and RegionCode = {1} order by Id",
                                serviceGroup, regionCode);
        }
    }
}
