using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A house of the KLADR classifier (dbo.HouseSet): its number and housing (corpus) on a street or in a locality
    /// (Kladr_Code).
    /// </summary>
    public class House : DomainObject
    {
        public string Kladr_Code { get; set; }

        public string HouseNumber { get; set; }

        public string Housing { get; set; }

        public string PostIndex { get; set; }

        public override string ToString()
        {
            return HouseNumber;
        }
    }
}
