using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>
    /// Waybills of blanks issued to manufacturers and trading organisations: operations of types 151-154.
    /// </summary>
    public class TradingOrganizationIssueWaybillDAO : GenericDAO<TradingOrganizationIssueWaybill>
    {
        private const string Waybills = "select * from dbo.OperationSet where OperationType_Id between 151 and 154";

        public TradingOrganizationIssueWaybillDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>All waybills, the newest first (without their blocks).</summary>
        public override List<TradingOrganizationIssueWaybill> GetAll()
        {
            return Set.SqlQuery(Waybills + " order by OperationDate desc, Id desc");
        }

        /// <summary>The waybill without its blocks of blanks.</summary>
        public TradingOrganizationIssueWaybill GetByIdWithoutItems(long id)
        {
            return base.GetById(id);
        }
    }
}
