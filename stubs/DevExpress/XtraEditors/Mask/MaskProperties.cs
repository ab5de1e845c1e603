// Stand-in for DevExpress DevExpress.XtraEditors.Mask.MaskProperties (commercial, not served): the mask of a text
// editor, kept as set (not enforced).
namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }

        public string EditMask { get; set; }

        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
