// Stand-in for DevExpress DevExpress.Data.UnboundColumnType (commercial, not served): the value type of a column
// computed from UnboundExpression instead of read by FieldName.
namespace DevExpress.Data
{
    public enum UnboundColumnType
    {
        Bound,
        Boolean
    }
}
