namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// An inspectorate; code 0 is the regional (main) one.
    /// </summary>
    public class Inspectorate : DomainObject
    {
        public int? Code { get; set; }

        public string Name { get; set; }

        /// <summary>Name in the genitive case, for "Бюджет ..." lines.</summary>
        public string NameGenitive { get; set; }

        public string ShortPrintName { get; set; }

        public string LongPrintName { get; set; }

        public string INN { get; set; }

        public string KPP { get; set; }

        public long? Region_Id { get; set; }

        /// <summary>A universal inspectorate may edit persons it created in other inspectorates.</summary>
        public bool IsUniversal { get; set; }

        /// <summary>The inspectorate works online against the regional database (not by data exchange).</summary>
        public bool IsOnlineClient { get; set; }

        /// <summary>"Code Name", shown in the inspectorate lookups.</summary>
        public string CodeWithName
        {
            get { return string.Format("{0} {1}", Code, Name); }
        }
    }
}
