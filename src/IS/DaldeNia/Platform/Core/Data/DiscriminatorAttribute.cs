using System;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Marks an entity class that shares the table of its base class: its rows are those whose
    /// <see cref="Column"/> holds <see cref="Value"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class DiscriminatorAttribute : Attribute
    {
        public DiscriminatorAttribute(string column, long value)
        {
            Column = column;
            Value = value;
        }

        public string Column { get; private set; }

        public long Value { get; private set; }
    }
}
