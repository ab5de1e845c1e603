using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A registration operation on a machine (a row of dbo.OperationSet with the machine in Car_Id).
    /// </summary>
    public class CarOperation : Operation
    {
        public long? Car_Id { get; set; }
    }
}
