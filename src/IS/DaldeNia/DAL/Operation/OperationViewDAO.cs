using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>
    /// Rows of the operation journal (view dbo.OperationView).
    /// </summary>
    public class OperationViewDAO : GenericDAO<OperationView>
    {
        public OperationViewDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// The operations of a person, of every version of the person (by its number).
        /// </summary>
        public List<OperationView> Get(long personNumber)
        {
            return Set.SqlQuery("select * from dbo.OperationView where PersonNumber = {0}", personNumber);
        }
    }
}
