using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts.SMEV;
using IS.DaldeNia.Core.Data.Domain.SMEV;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.SMEV
{
    /// <summary>
    /// SMEV queries (table dbo.SMEVQuestionSet). The lists are read afresh each time (not tracked), so answers the SMEV
    /// service writes meanwhile are seen.
    /// </summary>
    public class SMEVQuestionDAO : GenericDAO<SMEVQuestion>
    {
        public SMEVQuestionDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// The person's queries, latest first.
        /// </summary>
        public List<SMEVQuestion> GetAll(long personId)
        {
            return _unitOfWork.ExecuteQuery<SMEVQuestion>(
                "select * from dbo.SMEVQuestionSet where Person_Id = {0} order by QuestionDate desc, Id desc", personId);
        }

        /// <summary>
        /// The person's latest query of this kind (answered or not), of a legal entity or not when isUL is given; null if none.
        /// </summary>
        public SMEVQuestion GetLastOnType(SMEVQuestionTypeEnum type, bool? isUL, long personId)
        {
            return _unitOfWork.ExecuteQuery<SMEVQuestion>(
                "select * from dbo.SMEVQuestionSet where Type = {0} and Person_Id = {1} and ({2}::boolean is null or IsUL = {2}::boolean)"
                + " order by QuestionDate desc, Id desc limit 1", type, personId, isUL).FirstOrDefault();
        }

        /// <summary>
        /// Marks the query's answer as shown.
        /// </summary>
        public void SetShowedById(long id)
        {
            _unitOfWork.ExecuteCommand("update dbo.SMEVQuestionSet set IsShowed = true where Id = {0}", id);
        }

        /// <summary>
        /// The register of queries: asked from <paramref name="begin"/> to <paramref name="end"/> by an inspectorate's
        /// inspectors (any when null), only by <paramref name="inspectorId"/> when <paramref name="onlyMine"/>; latest first.
        /// </summary>
        public List<SMEVQueryView> GetAll(long? inspectorateId, DateTime begin, DateTime end, bool onlyMine, long inspectorId)
        {
            return _unitOfWork.ExecuteQuery<SMEVQueryView>(
                "select * from dbo.SMEVQueryView where QuestionDate between {0} and {1}"
                + " and ({2}::bigint is null or Inspectorate_Id = {2}::bigint) and (not {3} or Inspector_Id = {4})"
                + " order by QuestionDate desc, Id desc", begin, end, inspectorateId, onlyMine, inspectorId);
        }

        /// <summary>
        /// The query's row of the register.
        /// </summary>
        public SMEVQueryView GetByIdView(long id)
        {
            return _unitOfWork.ExecuteQuery<SMEVQueryView>("select * from dbo.SMEVQueryView where Id = {0}", id).FirstOrDefault();
        }
    }
}
