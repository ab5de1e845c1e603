/*
 * Loads an attraction operation together with the objects it refers to, and searches the
 * certificate view for an attraction's operations. GetById fills the related objects by hand, one
 * Find or query at a time, through DbSets of the shared unit of work. The two view queries return
 * untracked view rows, either the newest row for a factory number or all rows of one attraction.
 */
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Attraction;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// Registration actions on attractions (rows of dbo.OperationSet with an attraction) and their list for the
    /// certificate of actions (dbo.AttractionOperationViewIssueCertificate).
    /// </summary>
    public class AttractionOperationDAO : GenericDAO<AttractionOperation>
    {
        public AttractionOperationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The operation with its attraction (mark, groups), place and documents.</summary>
        public override AttractionOperation GetById(long id)
        {
            var operation = base.GetById(id);
            // An operation that already has its Attraction is returned as it is, so filling the
            // related objects happens only once per object.
            if (operation == null || operation.Attraction != null)
            {
                return operation;
            }
            // A null Attraction_Id is looked up as Id 0. When no row matches, Find returns null
            // and Attraction stays null.
            operation.Attraction = _unitOfWork.DbSet<Core.Data.Attraction.Attraction>().Find(operation.Attraction_Id ?? 0);
            // The mark is looked up only when the attraction was found and has a mark id.
            var mark = operation.Attraction?.AttractionMark_Id == null ? null : _unitOfWork.DbSet<AttractionMark>().Find(operation.Attraction.AttractionMark_Id.Value);
            if (mark != null)
            {
                operation.Attraction.AttractionMark = mark;
                var groups = _unitOfWork.DbSet<AttractionMarkGroup>();
                mark.AttractionMarkGroup = groups.Find(mark.AttractionMarkGroup_Id ?? 0);
                if (mark.AttractionMarkGroup != null)
                {
                    // Only one parent level of the mark group is loaded; higher ancestors stay
                    // unfilled.
                    mark.AttractionMarkGroup.ParentAttractionMarkGroup = groups.Find(mark.AttractionMarkGroup.ParentAttractionMarkGroup_Id ?? 0);
                }
            }
            operation.AttractionInstallationPosition = _unitOfWork.DbSet<AttractionInstallationPosition>().Find(operation.AttractionInstallationPosition_Id ?? 0);
            // Each document link of the operation is loaded with its special document and that
            // document's block, then added to the operation.
            foreach (var document in _unitOfWork.DbSet<OperationSpecialDocument>().SqlQuery(
                "select * from dbo.OperationSpecialDocumentSet where Operation_Id = {0}", id))
            {
                document.SpecialDocument = _unitOfWork.DbSet<Platform.Core.Data.SpecialDocument>().Find(document.SpecialDocument_Id ?? 0);
                document.SpecialDocument.SpecialDocumentBlock = _unitOfWork.DbSet<SpecialDocumentBlock>().Find(document.SpecialDocument.SpecialDocumentBlock_Id ?? 0);
                operation.OperationSpecialDocument.Add(document);
            }
            return operation;
        }

        /// <summary>The newest operation of the attraction with this factory number (any case), or null.</summary>
        public AttractionOperationViewIssueCertificate GetAttractionOperationByWorkNumber(string workNumber)
        {
            // The input is trimmed and both sides are upper-cased, so " ab-1 " matches a stored
            // "AB-1". limit 1 with FirstOrDefault gives null when nothing matches. Under desc, a
            // null OperationDate sorts first in PostgreSQL.
            return _unitOfWork.ExecuteQuery<AttractionOperationViewIssueCertificate>("select * from dbo.AttractionOperationViewIssueCertificate "
                + "where upper(WorkNumber) = upper({0}) order by OperationDate desc limit 1", workNumber.Trim()).FirstOrDefault();
        }

        /// <summary>The operations of the attraction, oldest first.</summary>
        public List<AttractionOperationViewIssueCertificate> GetAttractionOperationViewByAttractionId(long attractionId)
        {
            // attractionId is matched against the view's Id column; rows come in ascending
            // OperationDate order.
            return _unitOfWork.ExecuteQuery<AttractionOperationViewIssueCertificate>("select * from dbo.AttractionOperationViewIssueCertificate "
                + "where Id = {0} order by OperationDate", attractionId);
        }
    }
}
