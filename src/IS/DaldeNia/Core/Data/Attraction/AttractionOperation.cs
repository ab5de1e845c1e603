using System.Collections.Generic;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data.Attraction
{
    /// <summary>
    /// A registration action on an attraction (registration, change, deregistration): an operation (a row of
    /// dbo.OperationSet) with the attraction, its factory number and place, and its documents (plate, certificate).
    /// </summary>
    public class AttractionOperation : Operation
    {
        public long? Attraction_Id { get; set; }

        /// <summary>The factory number of the attraction.</summary>
        public string WorkNumber { get; set; }

        public long? AttractionInstallationPosition_Id { get; set; }

        /// <summary>The navigation properties below are not columns: AttractionOperationDAO.GetById reads them.</summary>
        public Attraction Attraction { get; set; }

        public AttractionInstallationPosition AttractionInstallationPosition { get; set; }

        public List<OperationSpecialDocument> OperationSpecialDocument { get; } = new List<OperationSpecialDocument>();
    }
}
