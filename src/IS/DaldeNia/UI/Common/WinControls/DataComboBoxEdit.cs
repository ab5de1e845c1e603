namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// A combo box editor of the forms (a DevExpress combo box; it adds nothing).
    /// </summary>
    public class DataComboBoxEdit : DevExpress.XtraEditors.ComboBoxEdit
    {
    }
}
