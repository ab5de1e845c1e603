/*
 * Lists one person's payment rows from dbo.PersonPaymentView by raw SQL on the unit of work given
 * to the constructor.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Payment
{
    /// <summary>
    /// Rows of dbo.PersonPaymentView.
    /// </summary>
    public class PersonPaymentViewDAO : GenericDAO<PersonPaymentView>
    {
        public PersonPaymentViewDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<PersonPaymentView> GetByPerson(long personId)
        {
            // The filter and the DocumentDate ordering happen in SQL, so callers receive rows
            // already sorted.
            return Set.SqlQuery("select * from dbo.PersonPaymentView where Person_Id = {0} order by DocumentDate desc", personId);
        }
    }
}
