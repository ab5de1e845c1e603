namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A portal (EPGU) statement an operation was made from (a row of dbo.EPGUStatementSet, found by its number).
    /// </summary>
    public class EPGUIssueBlankToManufacturer : EPGUStatement
    {
    }
}
