using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A waybill of blanks issued to a manufacturer or trading organisation. Its data come with the blank-issue forms; the journal only names the type.
    /// </summary>
    public class TradingOrganizationIssueWaybill : DomainObject
    {
    }
}
