namespace IS.DaldeNia.Platform.Core.Data.Enum
{
    /// <summary>
    /// How a list form is opened. Create and New both open a list to add to, so they share one value.
    /// </summary>
    public enum DataFormExecuteType
    {
        None = 0,

        /// <summary>The list with the commands that change records.</summary>
        Edit = 1,

        /// <summary>The list to look at only: the commands that change records are left out.</summary>
        View = 2,

        Create = 3,
        New = Create,

        /// <summary>The list filtered by the parameters passed to it.</summary>
        ShowParams = 4,

        /// <summary>The list of records that suit the parameters passed to it, to choose from.</summary>
        Suitable = 5
    }
}
