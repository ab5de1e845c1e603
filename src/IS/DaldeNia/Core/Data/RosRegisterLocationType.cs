namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An entry of the Rosreestr request dialog's type lists (house, housing, apartment, structure): its name and the
    /// register code of its level.
    /// </summary>
    public class RosRegisterLocationType
    {
        public string Name { get; set; }

        public string Abbreviation { get; set; }

        public dLocationLevel1Type HouseType { get; set; }

        public dLocationLevel2Type HousingType { get; set; }

        public dApartmentType ApartmentType { get; set; }

        public dLocationLevel3Type StructureType { get; set; }

        /// <summary>The text the lists show.</summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
