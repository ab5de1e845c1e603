// Stand-in for DevExpress DevExpress.XtraGrid.Views.Layout.LayoutView (commercial, not served). No file uses it;
// PersonFillOkatoWinForm.cs imports its namespace, which must therefore exist. It shows rows as a GridView does.
namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutView : Grid.GridView
    {
    }
}
