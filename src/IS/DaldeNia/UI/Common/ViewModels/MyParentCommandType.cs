namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// How a command inside a group is shown. Add, Insert, SplitButton, RadioButton, Image and
    /// OnlyModifyDataSource are plain menu items; the colour kinds (ColorItem, Colored, Legend,
    /// Parent, SetColor, Clear) are legend entries that show their colour next to the caption.
    /// </summary>
    public enum MyParentCommandType
    {
        Add,
        Insert,
        SplitButton,
        RadioButton,
        Image,
        OnlyModifyDataSource,
        ColorItem,
        Colored,
        Legend,
        Parent,
        SetColor,
        Clear
    }
}
