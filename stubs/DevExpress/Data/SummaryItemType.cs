// Stand-in for DevExpress DevExpress.Data.SummaryItemType (commercial, not served): what a footer summary computes.
namespace DevExpress.Data
{
    public enum SummaryItemType
    {
        Sum,
        Count
    }
}
