namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Rosreestr code of a structure type.
    /// </summary>
    public enum dLocationLevel3Type
    {
        Stroenie,
        Korpus,
        Blok,
        Litera
    }
}
