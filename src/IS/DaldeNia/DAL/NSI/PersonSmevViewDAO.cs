using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    /// <summary>
    /// Persons with SMEV queries (view dbo.PersonSmevView).
    /// </summary>
    public class PersonSmevViewDAO : GenericDAO<PersonSmevView>
    {
        public PersonSmevViewDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Persons asked about from <paramref name="begin"/> to <paramref name="end"/> by an inspectorate's inspectors
        /// (any inspectorate when null), with the number of queries and the latest; latest first.
        /// </summary>
        public List<PersonSmevView> Get(long? inspectorateId, DateTime begin, DateTime end)
        {
            return _unitOfWork.ExecuteQuery<PersonSmevView>(
                "select Id, PersonGroup_Id, Name, Inn, Ogrn, null::bigint as Inspectorate_Id, count(*) as QueryCount,"
                + " max(QuestionDate) as LastQuestionDate from dbo.PersonSmevView"
                + " where QuestionDate between {0} and {1} and ({2}::bigint is null or Inspectorate_Id = {2}::bigint)"
                + " group by Id, PersonGroup_Id, Name, Inn, Ogrn order by max(QuestionDate) desc",
                begin, end, inspectorateId).ToList();
        }
    }
}
