namespace IS.DaldeNia.Platform.Core.Data.Attributes
{
    /// <summary>
    /// The waybill view models import this namespace (TradingOrganizationIssueWaybillDataViewModel.cs:12,
    /// TradingOrganizationIssueWaybillEditViewModel.cs:10) without using it, so this only makes it exist.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
