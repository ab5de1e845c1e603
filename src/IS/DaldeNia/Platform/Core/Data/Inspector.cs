namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// An inspector: a user of the program.
    /// </summary>
    public class Inspector : DomainObject
    {
        public long? Inspectorate_Id { get; set; }

        /// <summary>Surname and initials, for signatures on prints.</summary>
        public string InitialsName { get; set; }

        public string Post { get; set; }

        public bool IsUserDeleted { get; set; }

        /// <summary>System administrator: has every right.</summary>
        public bool IsSA { get; set; }
    }
}
