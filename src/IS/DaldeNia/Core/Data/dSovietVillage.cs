namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Rosreestr code of a rural settlement type.
    /// </summary>
    public enum dSovietVillage
    {
        Item1,
        Item2
    }
}
