using System;
using System.Collections.Generic;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>
    /// Rows of the list of certificates issued in other regions (view dbo.USMTCommonCertificateOperationView).
    /// </summary>
    public class USMTCommonCertificateOperationViewDAO : GenericDAO<USMTCommonCertificateOperationView>
    {
        public USMTCommonCertificateOperationViewDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>Certificates received in the period (by CreatedOn), newest first.</summary>
        public List<USMTCommonCertificateOperationView> GetByDate(DateTime? from, DateTime? to)
        {
            return Set.SqlQuery("select * from dbo.USMTCommonCertificateOperationView where ({0}::timestamp is null or CreatedOn >= {0})"
                                + " and ({1}::timestamp is null or CreatedOn <= {1}) order by CreatedOn desc, Id desc", from, to);
        }
    }
}
