using System;
using System.Collections.Generic;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// The notification register of the signed-in inspector (view dbo.NotificationView): the notifications
    /// addressed to the inspector and the inspector's copies of those sent, newest first.
    /// </summary>
    public class RegisterNotificationViewDAO : GenericDAO<NotificationView>
    {
        private const string Select = "select * from dbo.NotificationView where Owner_Id = {0}";

        private const string Order = " order by NotificationDate desc, Id desc";

        public RegisterNotificationViewDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        public List<NotificationView> GetAllRegisterNotification()
        {
            return Set.SqlQuery(Select + Order, Current.Inspector_Id);
        }

        /// <summary>
        /// The notifications addressed to the inspector that are not read yet.
        /// </summary>
        public List<NotificationView> GetUnreadRegisterNotification()
        {
            return Set.SqlQuery(Select + " and not IsRead and not IsSent" + Order, Current.Inspector_Id);
        }

        /// <summary>
        /// The register's rows dated from the day of <paramref name="start"/> to the day of <paramref name="end"/>, both included.
        /// </summary>
        public List<NotificationView> GetRegisterNotification(DateTime start, DateTime end)
        {
            return Set.SqlQuery(Select + " and NotificationDate::date between {1}::date and {2}::date" + Order,
                                Current.Inspector_Id, start, end);
        }

        public void EditIsReadNotification(NotificationView notification)
        {
            _unitOfWork.ExecuteCommand("update dbo.NotificationSet set IsRead = true where Id = {0}", notification.Id);
        }

        /// <summary>
        /// Marks read every notification addressed to the inspector.
        /// </summary>
        public void EditIsReadAllNotifications(long inspectorId)
        {
            _unitOfWork.ExecuteCommand("update dbo.NotificationSet set IsRead = true where Inspector_Id = {0} and not IsRead",
                                       inspectorId);
        }
    }
}
