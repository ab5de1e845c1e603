namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// A text editor of the forms (a DevExpress text editor; it adds nothing).
    /// </summary>
    public class DataTextEdit : DevExpress.XtraEditors.TextEdit
    {
    }
}
