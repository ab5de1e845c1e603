using System.Collections.Generic;
using System.Linq;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An address for a Rosreestr request, in the register's terms: a type code and a name for each level.
    /// A level not given stays null.
    /// </summary>
    public class RosRegisterAddress
    {
        public string PostalIndex { get; set; }

        public dRegionsRF? RegionCode { get; set; }

        public dDistrict? DistrictType { get; set; }

        public string DistrictName { get; set; }

        public dCity? CityType { get; set; }

        public string CityName { get; set; }

        public dUrbanDistrict? UrbanDistrictType { get; set; }

        public string UrbanDistrictName { get; set; }

        public dSovietVillage? SovietVillageType { get; set; }

        public string SovietVillageName { get; set; }

        public dInhabitedLocalities? LocalityType { get; set; }

        public string LocalityName { get; set; }

        public dStreets? StreetType { get; set; }

        public string StreetName { get; set; }

        public dLocationLevel1Type? HouseType { get; set; }

        public string HouseValue { get; set; }

        public dLocationLevel2Type? HousingType { get; set; }

        public string HousingValue { get; set; }

        public dApartmentType? ApartmentType { get; set; }

        public string ApartmentValue { get; set; }

        public dLocationLevel3Type? StructureType { get; set; }

        public string StructureValue { get; set; }

        /// <summary>
        /// The address as one line: the given parts, from the index down to the apartment.
        /// </summary>
        public override string ToString()
        {
            var parts = new List<string>
            {
                PostalIndex, DistrictName, CityName, UrbanDistrictName, SovietVillageName, LocalityName, StreetName,
                Part("дом", HouseValue), Part("корпус", HousingValue), Part("строение", StructureValue), Part("кв./офис", ApartmentValue)
            };
            return string.Join(", ", parts.Where(x => !string.IsNullOrWhiteSpace(x)));
        }

        private static string Part(string caption, string value)
        {
            return string.IsNullOrWhiteSpace(value) ? null : caption + " " + value;
        }
    }
}
