using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Stealing
{
    /// <summary>
    /// Persons under guard control.
    /// </summary>
    public class GuardControlDAO : GenericDAO<GuardControl>
    {
        public GuardControlDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
