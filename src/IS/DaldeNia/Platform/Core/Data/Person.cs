using System.Linq;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A person (owner) of the register: physical (PersonGroup_Id 1) or juridical (2). Versions of one person
    /// share the Number; the current one is active.
    /// </summary>
    public class Person : DomainObject
    {
        public long? Number { get; set; }

        public int? Version { get; set; }

        public bool IsActive { get; set; }

        /// <summary>Group of the person: 1 physical, 2 juridical.</summary>
        public long? PersonGroup_Id { get; set; }

        public long? Inspectorate_Id { get; set; }

        public long? CreatedInspectorate_Id { get; set; }

        public long? ActivityType_Id { get; set; }

        public string Inn { get; set; }

        /// <summary>OKTMO code of the person's municipality.</summary>
        public string OkatoCode { get; set; }

        public string PhoneNumber { get; set; }

        public long? Region_Id { get; set; }

        public string ZipCode { get; set; }

        public string RegionDistrict { get; set; }

        public string City { get; set; }

        public string CityDistrict { get; set; }

        public string RuralSettlement { get; set; }

        public string Village { get; set; }

        public string Street { get; set; }

        public string HouseNumber { get; set; }

        public string Building { get; set; }

        public string ApartmentNumber { get; set; }

        /// <summary>The address parts joined into one line (not a column).</summary>
        public Address Address
        {
            get
            {
                return new Address
                {
                    FullAddress = string.Join(", ", new[] { ZipCode, RegionDistrict, City, CityDistrict, RuralSettlement, Village, Street,
                        HouseNumber, Building, ApartmentNumber }.Where(x => !string.IsNullOrEmpty(x)))
                };
            }
        }

        /// <summary>The full name: of a physical person the name's parts, of a juridical one the stored name (not a column).</summary>
        public string Fullname
        {
            get { return (this as IS.DaldeNia.Core.Data.PhysicalPerson)?.Fullname ?? (this as IS.DaldeNia.Core.Data.JuridicalPerson)?.Fullname; }
        }

        /// <summary>Payer type of the person for payment exports: its group number (1 physical, 2 juridical).</summary>
        public int GetPersonType()
        {
            return (int)(PersonGroup_Id ?? 0);
        }

        /// <summary>
        /// True for a 10-digit (organisation) or 12-digit (individual) INN whose check digits are right.
        /// </summary>
        public static bool CheckInn(string inn)
        {
            if (string.IsNullOrEmpty(inn) || !inn.All(char.IsDigit) || (inn.Length != 10 && inn.Length != 12))
            {
                return false;
            }
            int[] d = inn.Select(c => c - '0').ToArray();
            if (inn.Length == 10)
            {
                return InnDigit(d, new[] { 2, 4, 10, 3, 5, 9, 4, 6, 8 }) == d[9];
            }
            return InnDigit(d, new[] { 7, 2, 4, 10, 3, 5, 9, 4, 6, 8 }) == d[10]
                   && InnDigit(d, new[] { 3, 7, 2, 4, 10, 3, 5, 9, 4, 6, 8 }) == d[11];
        }

        /// <summary>
        /// True for a 13-digit OGRN or 15-digit OGRNIP whose check digit is right.
        /// </summary>
        public static bool CheckOgrn(string ogrn)
        {
            if (string.IsNullOrEmpty(ogrn) || !ogrn.All(char.IsDigit) || (ogrn.Length != 13 && ogrn.Length != 15))
            {
                return false;
            }
            long body = long.Parse(ogrn.Substring(0, ogrn.Length - 1));
            long check = body % (ogrn.Length == 13 ? 11 : 13) % 10;
            return check == ogrn[ogrn.Length - 1] - '0';
        }

        private static int InnDigit(int[] digits, int[] weights)
        {
            return weights.Select((w, i) => w * digits[i]).Sum() % 11 % 10;
        }
    }
}
