using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.SMEV
{
    /// <summary>
    /// SMEV queries (table dbo.SMEVQuestionSet).
    /// </summary>
    public class SMEVQuestionDAO : GenericDAO<SMEVQuestion>
    {
        public SMEVQuestionDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
