namespace IS.DaldeNia.Platform.Core.Data.Enum
{
    /// <summary>
    /// Group of persons; the values are the PersonGroup_Id of the persons of the group.
    /// </summary>
    public enum PersonGroupType
    {
        /// <summary>The root of the group tree: all persons.</summary>
        All = 0,

        Physical = 1,

        Juridical = 2
    }
}
