namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Rosreestr code of a region district type.
    /// </summary>
    public enum dDistrict
    {
        Item,
        Item1,
        Item2,
        Item3,
        Item4
    }
}
