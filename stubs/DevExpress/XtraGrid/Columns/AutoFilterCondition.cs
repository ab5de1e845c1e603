// Stand-in for DevExpress DevExpress.XtraGrid.Columns.AutoFilterCondition (commercial, not served): how the auto
// filter row matches (cosmetic).
namespace DevExpress.XtraGrid.Columns
{
    public enum AutoFilterCondition
    {
        Default,
        Contains
    }
}
