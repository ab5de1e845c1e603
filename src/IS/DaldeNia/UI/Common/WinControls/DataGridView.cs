using DevExpress.XtraGrid.Columns;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// A grid view of a DataGridControl (a DevExpress grid view).
    /// </summary>
    public class DataGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        /// <summary>Adds a visible column for each pair of field name and caption, in their order.</summary>
        public void AddColumns(params string[] fieldsAndCaptions)
        {
            for (int i = 0; i + 1 < fieldsAndCaptions.Length; i += 2)
            {
                Columns.Add(new GridColumn { FieldName = fieldsAndCaptions[i], Caption = fieldsAndCaptions[i + 1], Visible = true, VisibleIndex = i / 2 });
            }
        }
    }
}
