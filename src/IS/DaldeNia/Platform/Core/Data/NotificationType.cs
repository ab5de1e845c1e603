namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A type of notification (reference list).
    /// </summary>
    public class NotificationType : DomainObject
    {
        public string Name { get; set; }
    }
}
