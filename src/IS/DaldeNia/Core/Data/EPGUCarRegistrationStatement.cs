namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A portal (EPGU) statement; its rights stand for the rights on all statements.
    /// </summary>
    public class EPGUCarRegistrationStatement : EPGUStatement
    {
    }
}
