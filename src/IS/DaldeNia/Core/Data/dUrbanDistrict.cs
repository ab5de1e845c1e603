namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Rosreestr code of a city district type.
    /// </summary>
    public enum dUrbanDistrict
    {
        Item
    }
}
