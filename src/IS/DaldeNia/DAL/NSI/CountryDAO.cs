using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    /// <summary>
    /// Countries: all of them for the Excel import of persons; the Rosreestr request dialog makes it but reads nothing
    /// through it.
    /// </summary>
    public class CountryDAO : GenericDAO<Country>
    {
        public CountryDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
