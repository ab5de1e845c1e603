// Stand-in for DevExpress DevExpress.XtraGrid.Columns.OptionsColumn (commercial, not served): whether a column's cells
// can be edited (AllowEdit and not ReadOnly) and whether its header shows the caption.
namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;

        public bool ReadOnly { get; set; }

        public bool ShowCaption { get; set; } = true;
    }
}
