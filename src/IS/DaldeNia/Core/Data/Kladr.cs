using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An object of the KLADR address classifier (dbo.KladrSet): a district, city, locality (13-digit code
    /// SS RRR GGG PPP AA) or street (17 digits: the 11 digits of its place, UUUU, AA).
    /// </summary>
    public class Kladr : DomainObject
    {
        public string Code { get; set; }

        public string Name { get; set; }

        /// <summary>Type abbreviation: "р-н", "г", "с", "ул" …</summary>
        public string Abbreviation { get; set; }

        /// <summary>Postal index of the object, if it has one of its own.</summary>
        public string PostIndex { get; set; }

        /// <summary>Name with its abbreviation, as the lists show it.</summary>
        public string FullName
        {
            get { return Name + " " + Abbreviation; }
        }

        public override string ToString()
        {
            return FullName;
        }
    }
}
