namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// An editor of a state registration number (OGRN); its length is set by Properties.MaxLength.
    /// </summary>
    public class OgrnEdit : DevExpress.XtraEditors.TextEdit
    {
    }
}
