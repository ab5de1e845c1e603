using System;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A notification: one row for each addressee, and one more row, without an addressee, that is the
    /// sender's copy of what was sent (the group the addressees' rows point to).
    /// </summary>
    public class Notification : DomainObject
    {
        public string Text { get; set; }

        public long? NotificationType_Id { get; set; }

        /// <summary>What the notification is grouped under (<see cref="Consts.NotificationTypeForGroupingConst"/>).</summary>
        public int? NotificationTypeForGrouping { get; set; }

        public DateTime? NotificationDate { get; set; }

        /// <summary>Inspectorate of the addressee; null on the sender's copy.</summary>
        public long? Inspectorate_Id { get; set; }

        /// <summary>The addressee; null on the sender's copy.</summary>
        public long? Inspector_Id { get; set; }

        public long? FromInspector_Id { get; set; }

        /// <summary>The sender's copy this notification was sent with; null on the copy itself.</summary>
        public long? Group_Id { get; set; }

        public bool IsRead { get; set; }

        /// <summary>The inspectorate chosen on the send form; null means all (not stored).</summary>
        public Inspectorate Inspectorate { get; set; }
    }
}
