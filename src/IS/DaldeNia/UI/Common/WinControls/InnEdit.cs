namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// An editor of a taxpayer number (INN); its length is set by Properties.MaxLength.
    /// </summary>
    public class InnEdit : DevExpress.XtraEditors.TextEdit
    {
    }
}
