// Stand-in for DevExpress DevExpress.XtraLayout enums SizeConstraintsType and TextAlignModeItem (commercial, not
// served): how a layout item sizes itself and its caption (cosmetic).
namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType
    {
        Default,
        Custom
    }

    public enum TextAlignModeItem
    {
        UseParentOptions,
        CustomSize,
        AutoSize
    }
}
