using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Requests to exclude data from a USMT registry.
    /// </summary>
    public class USMTExcludeDateFromTheRegistryDAO : GenericDAO<USMTExcludeDateFromTheRegistry>
    {
        public USMTExcludeDateFromTheRegistryDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
