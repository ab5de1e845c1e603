using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.NSI
{
    /// <summary>
    /// Kinds of activity of persons.
    /// </summary>
    public class ActivityTypeDAO : GenericDAO<ActivityType>
    {
        public ActivityTypeDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
