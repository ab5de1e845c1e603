namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A street of the KLADR classifier (a row of dbo.KladrSet with a 17-digit code).
    /// </summary>
    public class Street : Kladr
    {
    }
}
