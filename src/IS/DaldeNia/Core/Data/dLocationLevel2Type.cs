namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Rosreestr code of a building (housing) type.
    /// </summary>
    public enum dLocationLevel2Type
    {
        _10200000,
        _10200100,
        _10200200,
        _10200300,
        _10200400,
        _10200500,
        _10200600,
        _10200700
    }
}
