using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>
    /// Waybills of blanks issued to manufacturers and trading organisations.
    /// </summary>
    public class TradingOrganizationIssueWaybillDAO : GenericDAO<TradingOrganizationIssueWaybill>
    {
        public TradingOrganizationIssueWaybillDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The waybill without its blocks of blanks.</summary>
        public TradingOrganizationIssueWaybill GetByIdWithoutItems(long id)
        {
            return GetById(id);
        }
    }
}
