namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// A date editor of the forms (a DevExpress date editor; it adds nothing).
    /// </summary>
    public class CurrentDateEdit : DevExpress.XtraEditors.DateEdit
    {
    }
}
