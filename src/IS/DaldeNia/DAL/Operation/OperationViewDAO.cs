using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>
    /// Rows of the operation journal (view dbo.OperationView).
    /// </summary>
    public class OperationViewDAO : GenericDAO<OperationView>, IRegisterDAO<OperationView>
    {
        // The view's rows with the inspectorate that made the operation (o) and the person's inspectorate (p), in a period
        // whose last day counts whole.
        private const string Period = "select v.* from dbo.OperationView v join dbo.OperationSet o on o.Id = v.Id join dbo.PersonSet p on p.Id = v.Person_Id"
            + " where ({1}::timestamp is null or v.OperationDate >= {1}) and ({2}::timestamp is null or v.OperationDate < date_trunc('day', {2}::timestamp) + interval '1 day') and ";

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

        /// <summary>
        /// The operations made by the inspectorate (null = by any) from one date to another (null = no bound).
        /// </summary>
        public List<OperationView> Get(Inspectorate inspectorate, DateTime? startDate, DateTime? endDate)
        {
            return Set.SqlQuery(Period + "({0}::bigint is null or o.Inspectorate_Id = {0})", inspectorate?.Id, startDate, endDate);
        }

        /// <summary>
        /// The operations made by other inspectorates for persons of the inspectorate (null = for persons of any
        /// inspectorate but the one that made the operation) from one date to another (null = no bound).
        /// </summary>
        public List<OperationView> GetOtherInspector(Inspectorate inspectorate, DateTime? startDate, DateTime? endDate)
        {
            return Set.SqlQuery(Period + "o.Inspectorate_Id is distinct from p.Inspectorate_Id and ({0}::bigint is null or p.Inspectorate_Id = {0})",
                                inspectorate?.Id, startDate, endDate);
        }
    }
}
