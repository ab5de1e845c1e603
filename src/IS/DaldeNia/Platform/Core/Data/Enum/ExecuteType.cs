namespace IS.DaldeNia.Platform.Core.Data.Enum
{
    /// <summary>
    /// How an edit form is opened. Callers and the view models they open name one action
    /// differently, so each group of names shares one value: a test for any name of a group
    /// sees every caller's name of that group.
    /// </summary>
    public enum ExecuteType
    {
        /// <summary>A new record.</summary>
        Create = 1,
        Add = Create,
        Insert = Create,
        InsertMode = Create,
        New = Create,
        Post = Create,

        /// <summary>An existing record, editable.</summary>
        Edit = 2,
        Update = Edit,
        Details = Edit,
        Open = Edit,
        PartialEdit = Edit,

        /// <summary>An existing record, read-only.</summary>
        View = 3,
        Show = View,
        Read = View,
        ReadOnly = View,
        ExecuteTypeUpdate = View,

        /// <summary>A new operation made from a portal (EPGU) statement.</summary>
        AddEPGU = 4,

        /// <summary>A new record filled from another one.</summary>
        Copy = 5,

        /// <summary>An existing record opened to carry out its statement; editable.</summary>
        Execute = 6,

        /// <summary>A new version of an existing record; editable.</summary>
        NewVersion = 7
    }
}
