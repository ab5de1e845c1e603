using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.EPGU
{
    /// <summary>
    /// Portal statements of this kind (rows of dbo.EPGUStatementSet).
    /// </summary>
    public class EPGUIssueBlankToManufacturerDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public EPGUIssueBlankToManufacturerDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        /// <summary>The statement with this number on the portal; null when there is none.</summary>
        public EPGUIssueBlankToManufacturer GetByPguId(string pguId)
        {
            return _unitOfWork.ExecuteQuery<EPGUIssueBlankToManufacturer>("select * from dbo.EPGUStatementSet where Number = {0}", pguId).FirstOrDefault();
        }
    }
}
