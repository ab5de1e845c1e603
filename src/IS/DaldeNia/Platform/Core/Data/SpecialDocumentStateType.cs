namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A kind of state of a blank (dbo.SpecialDocumentStateTypeSet); of two states of one date the higher Level is the
    /// later.
    /// </summary>
    public class SpecialDocumentStateType : DomainObject
    {
        public string Name { get; set; }
        public int Level { get; set; }
    }
}
