/*
 * Notification types get only the inherited data-access operations, inside the caller's unit of
 * work; this class adds no queries of its own.
 */
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Types of notifications (table dbo.NotificationTypeSet).
    /// </summary>
    public class NotificationTypeDAO : GenericDAO<NotificationType>
    {
        public NotificationTypeDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
