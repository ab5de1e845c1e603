using System.Collections.Generic;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// One blank of a stock block (dbo.SpecialDocumentSet); where it is now is its latest state.
    /// </summary>
    public class SpecialDocument : DomainObject
    {
        public long? SpecialDocumentBlock_Id { get; set; }
        public int? Number { get; set; }

        public SpecialDocumentBlock SpecialDocumentBlock { get; set; }

        /// <summary>The states of the blank (not a column).</summary>
        public List<SpecialDocumentState> SpecialDocumentState { get; } = new List<SpecialDocumentState>();
    }
}
