// Stand-in for DevExpress DevExpress.XtraEditors.Mask.MaskType (commercial, not served): kind of an input mask. Masks
// are kept, not enforced: the editors are plain text boxes.
namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        DateTime,
        DateTimeAdvancingCaret,
        RegEx
    }
}
