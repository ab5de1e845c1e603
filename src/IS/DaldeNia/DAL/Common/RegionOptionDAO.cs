using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.Common
{
    /// <summary>
    /// Regional options.
    /// </summary>
    public class RegionOptionDAO : GenericDAO<RegionOption>
    {
        public RegionOptionDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// The option with this number, or null.
        /// </summary>
        public RegionOption Get(long id)
        {
            return GetById(id);
        }
    }
}
