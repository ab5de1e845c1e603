namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A portal (EPGU) statement an operation was made from of this kind (kept in dbo.EPGUStatementSet, found by its number).
    /// </summary>
    public class EPGUTechnicalEstimation : EPGUStatement
    {
    }
}
