// Stand-in for DevExpress DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit (commercial, not served): settings of
// a multi-line editor; as a grid column's ColumnEdit it makes the column's cells wrap.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }
}
