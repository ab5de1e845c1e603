namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// A banded grid view of a DataGridControl (a DevExpress banded grid view; it adds nothing).
    /// </summary>
    public class DataBandedGridView : DevExpress.XtraGrid.Views.BandedGrid.BandedGridView
    {
    }
}
