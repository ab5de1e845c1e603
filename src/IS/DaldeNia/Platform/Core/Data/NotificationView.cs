namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A row of the notification register (SQL view dbo.NotificationView): a notification with the names the
    /// register shows. It is a <see cref="Notification"/>, so the register opens its rows in the notification form.
    /// </summary>
    public class NotificationView : Notification
    {
        /// <summary>The row is the sender's copy of a sent notification.</summary>
        public bool? IsSent { get; set; }

        /// <summary>Ticked in the register (not read from the database).</summary>
        public bool IsSelection { get; set; }

        public string NotificationTypeName { get; set; }

        public string FromInspectorName { get; set; }

        /// <summary>The addressee's name, or the codes of the addressed inspectorates on the sender's copy.</summary>
        public string Addressee { get; set; }
    }
}
