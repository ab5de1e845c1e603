// Stand-in for DevExpress DevExpress.XtraEditors enums ImageLocation and SplitPanelVisibility (commercial, not served).
namespace DevExpress.XtraEditors
{
    /// <summary>Where a button shows its image (cosmetic).</summary>
    public enum ImageLocation
    {
        Default,
        MiddleCenter
    }

    /// <summary>Which panels of a split container are shown.</summary>
    public enum SplitPanelVisibility
    {
        Both,
        Panel1,
        Panel2
    }
}
