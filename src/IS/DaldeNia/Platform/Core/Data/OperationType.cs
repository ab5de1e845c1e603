namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A type of operation (dbo.OperationTypeSet).
    /// </summary>
    public class OperationType : DomainObject
    {
        public string Name { get; set; }
        public string ModuleName { get; set; }
    }
}
