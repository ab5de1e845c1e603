using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.SMEV
{
    /// <summary>
    /// SMS messages (view dbo.SmsMessageView).
    /// </summary>
    public class SmsMessageViewDAO : GenericDAO<SmsMessageView>
    {
        public SmsMessageViewDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Messages dated from <paramref name="start"/> to <paramref name="end"/>; a null bound does not limit.
        /// </summary>
        public List<SmsMessageView> Get(DateTime? start, DateTime? end)
        {
            return Set.SqlQuery("select * from dbo.SmsMessageView where ({0}::timestamp is null or MessageDate >= {0}::timestamp)"
                                + " and ({1}::timestamp is null or MessageDate <= {1}::timestamp)",
                                start, end);
        }
    }
}
