using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A machine under a pledge (dbo.MortgagedCarSet): the registration operation of the machine it names.
    /// </summary>
    public class MortgagedCar : DomainObject
    {
        public long? MortgageOperation_Id { get; set; }

        public long? CarOperation_Id { get; set; }

        /// <summary>Not a column: MortgageOperationDAO reads it.</summary>
        public CarOperation CarOperation { get; set; }
    }
}
