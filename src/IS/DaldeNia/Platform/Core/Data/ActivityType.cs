namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A kind of activity of a person (reference list).
    /// </summary>
    public class ActivityType : DomainObject
    {
        public ActivityType()
        {
        }

        public ActivityType(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}
