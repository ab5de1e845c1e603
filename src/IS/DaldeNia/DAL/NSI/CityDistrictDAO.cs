using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    /// <summary>
    /// City districts of the KLADR classifier. The Rosreestr request dialog makes it but reads nothing through it.
    /// </summary>
    public class CityDistrictDAO : GenericDAO<Kladr>
    {
        public CityDistrictDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
