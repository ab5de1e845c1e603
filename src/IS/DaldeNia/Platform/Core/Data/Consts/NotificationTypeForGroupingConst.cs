namespace IS.DaldeNia.Platform.Core.Data.Consts
{
    /// <summary>
    /// What a notification is grouped under.
    /// </summary>
    public static class NotificationTypeForGroupingConst
    {
        /// <summary>A notification sent by an inspector to inspectorates.</summary>
        public const int ForInspection = 1;
    }
}
