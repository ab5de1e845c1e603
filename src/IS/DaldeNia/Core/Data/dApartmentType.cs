namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Rosreestr code of an apartment type.
    /// </summary>
    public enum dApartmentType
    {
        _Quartira,
        _Komnata,
        _Pomeschenie,
        _Boks
    }
}
