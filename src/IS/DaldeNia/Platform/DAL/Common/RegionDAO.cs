/*
 * Regions are read through the inherited operations; Current.SignIn uses GetById for the
 * inspectorate's region.
 */
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Regions.
    /// </summary>
    public class RegionDAO : GenericDAO<Region>
    {
        public RegionDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
