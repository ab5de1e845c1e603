namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A territory code (OKTMO) of an inspectorate's territory.
    /// </summary>
    public class OKATO : DomainObject
    {
        public string Code { get; set; }

        /// <summary>Name of the territory.</summary>
        public string Name { get; set; }

        public long? Inspectorate_Id { get; set; }

        /// <summary>The code with the territory's name, as the code list shows it.</summary>
        public string CodeNote
        {
            get { return Code + " " + Name; }
        }
    }
}
