using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    /// <summary>
    /// The KLADR address classifier (dbo.KladrSet, dbo.HouseSet). A code given as a parent is the 13-digit code of a
    /// region, district, city or locality; its children are the objects one level down whose codes begin with the
    /// parent's significant digits and have zeros between those and their own level.
    /// </summary>
    public class KladrDAO : GenericDAO<Kladr>
    {
        public KladrDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>Districts of the region.</summary>
        public List<Kladr> GetRegionDictrict(string regionCode)
        {
            return Children(regionCode, 2, 5);
        }

        /// <summary>Cities of the region or district.</summary>
        public List<Kladr> GetCity(string code)
        {
            return Children(code, Level(code) == 2 ? 5 : Level(code), 8);
        }

        /// <summary>Localities of the region, district or city.</summary>
        public List<Kladr> GetVillage(string code)
        {
            return Children(code, Level(code) == 2 ? 8 : Level(code), 11);
        }

        /// <summary>Streets of the place (region, district, city or locality).</summary>
        public List<Street> GetStreet(string code)
        {
            return _unitOfWork.ExecuteQuery<Street>(
                "select * from dbo.KladrSet where length(Code) = 17 and substr(Code, 1, 11) = {0}", code.Substring(0, 11));
        }

        /// <summary>
        /// Postal index of the object (a street's or a place's): returned, and put into <paramref name="index"/> when found.
        /// </summary>
        public string GetIndex(string code, ref string index)
        {
            string found = _unitOfWork.ExecuteQuery<string>("select PostIndex from dbo.KladrSet where Code = {0}", code).FirstOrDefault();
            if (!string.IsNullOrEmpty(found))
            {
                index = found;
            }
            return found;
        }

        /// <summary>
        /// Houses of the street or locality: one per house number when <paramref name="onlyHouses"/>, else the house's
        /// records (with their housings) of the given number.
        /// </summary>
        public List<House> GetHouse(string code, bool onlyHouses, string houseNumber = null)
        {
            return onlyHouses
                ? _unitOfWork.ExecuteQuery<House>(
                    "select distinct on (HouseNumber) * from dbo.HouseSet where Kladr_Code = {0} order by HouseNumber, Housing nulls first", code)
                : _unitOfWork.ExecuteQuery<House>(
                    "select * from dbo.HouseSet where Kladr_Code = {0} and HouseNumber = {1}", code, houseNumber);
        }

        /// <summary>Number of significant leading digits of a place code: 2 region, 5 district, 8 city, 11 locality.</summary>
        private static int Level(string code)
        {
            return code.Substring(8, 3) != "000" ? 11 : code.Substring(5, 3) != "000" ? 8 : code.Substring(2, 3) != "000" ? 5 : 2;
        }

        /// <summary>Places (13-digit codes) with the parent's first <paramref name="from"/> digits, zeros up to
        /// <paramref name="to"/> - 3 and a non-zero part ending at <paramref name="to"/>.</summary>
        private List<Kladr> Children(string code, int from, int to)
        {
            return _unitOfWork.ExecuteQuery<Kladr>(
                "select * from dbo.KladrSet where length(Code) = 13 and substr(Code, 1, {1}) = {0}"
                + " and substr(Code, {1} + 1, {2} - 3 - {1}) = repeat('0', {2} - 3 - {1}) and substr(Code, {2} - 2, 3) <> '000'"
                + " and substr(Code, {2} + 1, 11 - {2}) = repeat('0', 11 - {2})",
                code.Substring(0, from), from, to);
        }
    }
}
