/*
 * Notifications get only the base data-access operations, working inside the unit of work handed
 * to the constructor.
 */
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Notifications (table dbo.NotificationSet).
    /// </summary>
    public class NotificationDAO : GenericDAO<Notification>
    {
        public NotificationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
