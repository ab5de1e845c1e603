using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.SpecialDocument
{
    /// <summary>
    /// Blocks of blanks in stock (table dbo.SpecialDocumentBlockSet) with their blanks and the blanks' states.
    /// </summary>
    public class SpecialDocumentBlockDAO : GenericDAO<SpecialDocumentBlock>
    {
        public SpecialDocumentBlockDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The block with its subtype, its blanks and their states (each with its type and inspector).</summary>
        public override SpecialDocumentBlock GetById(long id)
        {
            var block = base.GetById(id);
            if (block == null || block.SpecialDocument.Count > 0)
            {
                return block;
            }
            block.Subtype = new SubtypeDAO(_unitOfWork).GetById(block.Subtype_Id.Value);
            var types = _unitOfWork.DbSet<SpecialDocumentStateType>().ToDictionary(x => x.Id);
            var inspectors = _unitOfWork.DbSet<Inspector>().ToDictionary(x => x.Id);
            var states = _unitOfWork.DbSet<SpecialDocumentState>().SqlQuery("select s.* from dbo.SpecialDocumentStateSet s " +
                "join dbo.SpecialDocumentSet d on d.Id = s.SpecialDocument_Id where d.SpecialDocumentBlock_Id = {0}", id);
            foreach (var document in _unitOfWork.DbSet<Platform.Core.Data.SpecialDocument>()
                .SqlQuery("select * from dbo.SpecialDocumentSet where SpecialDocumentBlock_Id = {0} order by Number", id))
            {
                document.SpecialDocumentBlock = block;
                foreach (var state in states.Where(x => x.SpecialDocument_Id == document.Id))
                {
                    state.SpecialDocumentStateType = types[state.SpecialDocumentStateType_Id.Value];
                    state.Inspector = state.Inspector_Id == null ? null : inspectors[state.Inspector_Id.Value];
                    document.SpecialDocumentState.Add(state);
                }
                block.SpecialDocument.Add(document);
            }
            return block;
        }

        /// <summary>
        /// The inspectorate's stock blocks of a subtype (with their subtype), narrowed to a serie and to blocks holding
        /// the numbers from <paramref name="startNumber"/> to <paramref name="endNumber"/> when these are given.
        /// </summary>
        /// <param name="operation_Id">Not used here.</param>
        public List<SpecialDocumentBlock> GetBlockForGaveTradingOrganization(long subtype_Id, int? startNumber, int? endNumber,
            string serie, long inspectorate_Id, long? operation_Id)
        {
            var blocks = Set.SqlQuery("select * from dbo.SpecialDocumentBlockSet where Subtype_Id = {0} and Inspectorate_Id = {1} " +
                "order by Serie, StartNumber", subtype_Id, inspectorate_Id)
                .Where(x => (serie == null || x.Serie == serie) && (startNumber == null || x.StartNumber <= startNumber)
                            && (endNumber == null || x.EndNumber >= endNumber)).ToList();
            var subtype = new SubtypeDAO(_unitOfWork).GetById(subtype_Id);
            blocks.ForEach(x => x.Subtype = subtype);
            return blocks;
        }
    }
}
