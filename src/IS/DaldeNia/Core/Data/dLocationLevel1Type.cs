namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Rosreestr code of a house type.
    /// </summary>
    public enum dLocationLevel1Type
    {
        _10100000,
        _10100100,
        _10100200,
        _10100300,
        _10100400,
        _10100500,
        _10100600,
        _10100700,
        _10100800
    }
}
