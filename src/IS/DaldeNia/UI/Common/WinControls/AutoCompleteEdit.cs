namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// A combo box editor whose text can be typed and is completed from its items.
    /// </summary>
    public class AutoCompleteEdit : DevExpress.XtraEditors.ComboBoxEdit
    {
        /// <summary>The code of the kind of texts the editor offers (kept with the form; no lists are kept by code in this build).</summary>
        public string AutoCompleteTypeCode { get; set; }
    }
}
