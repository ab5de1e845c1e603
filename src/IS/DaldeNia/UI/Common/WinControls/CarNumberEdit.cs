namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// An editor of a machine's number, with the buttons the form gives it.
    /// </summary>
    public class CarNumberEdit : DevExpress.XtraEditors.ButtonEdit
    {
    }
}
