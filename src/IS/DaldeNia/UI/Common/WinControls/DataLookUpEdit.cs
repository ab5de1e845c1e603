namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// A lookup editor of the forms (a DevExpress lookup; it adds nothing).
    /// </summary>
    public class DataLookUpEdit : DevExpress.XtraEditors.LookUpEdit
    {
    }
}
