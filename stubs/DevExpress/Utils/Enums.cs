// Stand-in for DevExpress DevExpress.Utils enums FormatType, HorzAlignment, VertAlignment, Locations, ToolTipIconType
// (commercial, not served): only the values the forms set.
namespace DevExpress.Utils
{
    /// <summary>How a column or lookup column formats its values.</summary>
    public enum FormatType
    {
        None,
        Numeric
    }

    /// <summary>Horizontal placement of text or glyphs.</summary>
    public enum HorzAlignment
    {
        Default,
        Near,
        Far
    }

    /// <summary>Vertical placement of text.</summary>
    public enum VertAlignment
    {
        Default,
        Center
    }

    /// <summary>Where a layout item puts its caption.</summary>
    public enum Locations
    {
        Default,
        Top
    }

    /// <summary>Icon of a button tooltip (cosmetic).</summary>
    public enum ToolTipIconType
    {
        None,
        Information,
        Hand
    }
}
