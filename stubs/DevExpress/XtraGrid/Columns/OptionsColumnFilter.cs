// Stand-in for DevExpress DevExpress.XtraGrid.Columns.OptionsColumnFilter (commercial, not served): filter options of
// a column for the user's filter menus (cosmetic; filters set by code always apply).
namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;

        public bool AllowAutoFilter { get; set; } = true;

        public AutoFilterCondition AutoFilterCondition { get; set; }
    }
}
