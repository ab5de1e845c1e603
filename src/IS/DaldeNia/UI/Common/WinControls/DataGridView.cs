namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// A grid view of a DataGridControl (a DevExpress grid view; it adds nothing).
    /// </summary>
    public class DataGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
    }
}
