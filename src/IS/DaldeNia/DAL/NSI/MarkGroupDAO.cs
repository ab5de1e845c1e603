using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    /// <summary>
    /// Groups of machine marks (dbo.MarkGroupSet).
    /// </summary>
    public class MarkGroupDAO : GenericDAO<MarkGroup>
    {
        public MarkGroupDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
