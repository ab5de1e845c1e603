// Stand-in for DevExpress DevExpress.XtraGrid.Views.Grid.GridOptionsView (commercial, not served): ShowFooter shows the
// summaries strip, ColumnAutoWidth fits the columns to the width, RowAutoHeight fits rows to wrapped text; the
// filter row and group panel options are only kept.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        public bool ShowFooter { get; set; }

        public bool ColumnAutoWidth { get; set; } = true;

        public bool RowAutoHeight { get; set; }

        public bool ShowAutoFilterRow { get; set; }

        public bool ShowGroupPanel { get; set; } = true;
    }
}
