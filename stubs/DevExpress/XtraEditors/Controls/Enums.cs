// Stand-in for DevExpress DevExpress.XtraEditors.Controls enums BorderStyles, ButtonPredefines, TextEditStyles
// (commercial, not served): only the values the forms use.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Border of a panel.</summary>
    public enum BorderStyles
    {
        Default,
        NoBorder
    }

    /// <summary>Kind of an editor button; it picks the button's caption when none is given.</summary>
    public enum ButtonPredefines
    {
        Ellipsis,
        Combo,
        Delete,
        Close,
        Glyph
    }

    /// <summary>Whether the text of a combo editor can be typed.</summary>
    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }
}
