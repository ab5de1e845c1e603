using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A country of the classifier (OKSM). The Excel import of persons finds citizenship by FullName, else takes code 643;
    /// the Rosreestr request dialog only makes its DAO.
    /// </summary>
    public class Country : DomainObject
    {
        public string FullName { get; set; }

        /// <summary>Numeric OKSM code (643 for Russia).</summary>
        public int CountryCode { get; set; }
    }
}
