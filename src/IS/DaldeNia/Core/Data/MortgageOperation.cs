using System.Collections.Generic;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A pledge (mortgage) of machines: a row of dbo.OperationSet with the pledged machines in dbo.MortgagedCarSet.
    /// </summary>
    public class MortgageOperation : Operation
    {
        /// <summary>The pledged machines (not a column: MortgageOperationDAO reads them).</summary>
        public List<MortgagedCar> MortgagedCar { get; } = new List<MortgagedCar>();
    }
}
