using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    /// <summary>
    /// Rural settlements of the KLADR classifier. The Rosreestr request dialog makes it but reads nothing through it.
    /// </summary>
    public class RuralSettlementDAO : GenericDAO<Kladr>
    {
        public RuralSettlementDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
