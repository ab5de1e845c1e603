using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.Common
{
    /// <summary>
    /// How a class maps to the database. Columns are the public read/write properties of simple types
    /// (numbers, strings, dates, bool, enums and their nullables), matched to result columns by name,
    /// ignoring case. An entity's table is dbo.&lt;Name&gt;Set of its topmost class below DomainObject;
    /// a class whose name ends in "View" reads the SQL view dbo.&lt;Name&gt; and is never written.
    /// A class with a <see cref="DiscriminatorAttribute"/> shares its base class's table; subclasses may tell their rows
    /// by different columns.
    /// </summary>
    internal sealed class EntityMap
    {
        private static readonly Dictionary<Type, EntityMap> _maps = new Dictionary<Type, EntityMap>();

        private readonly Type _type;
        private readonly Dictionary<string, PropertyInfo> _byName;
        private readonly List<KeyValuePair<DiscriminatorAttribute, Type>> _subTypes = new List<KeyValuePair<DiscriminatorAttribute, Type>>();

        private EntityMap(Type type)
        {
            _type = type;
            Columns = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && IsSimple(p.PropertyType)
                            && p.GetSetMethod() != null)
                .ToArray();
            _byName = new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (var p in Columns)
            {
                _byName[p.Name] = p;
            }
            IsView = type.Name.EndsWith("View", StringComparison.Ordinal);
            var root = type;
            while (root.BaseType != null && root.BaseType != typeof(DomainObject) && root.BaseType != typeof(object))
            {
                root = root.BaseType;
            }
            Table = IsView ? "dbo." + type.Name : "dbo." + root.Name + "Set";

            var own = type.GetCustomAttribute<DiscriminatorAttribute>();
            if (own != null)
            {
                Filter = own.Column + " = " + own.Value.ToString(CultureInfo.InvariantCulture);
            }
            foreach (var sub in LoadableTypes(type.Assembly).Where(t => t.IsSubclassOf(type)))
            {
                var a = sub.GetCustomAttribute<DiscriminatorAttribute>();
                if (a != null)
                {
                    _subTypes.Add(new KeyValuePair<DiscriminatorAttribute, Type>(a, sub));
                }
            }
        }

        /// <summary>Table or view name, schema included.</summary>
        public string Table { get; private set; }

        /// <summary>True for *View classes: read only.</summary>
        public bool IsView { get; private set; }

        /// <summary>Condition that picks this class's rows out of a shared table, or null.</summary>
        public string Filter { get; private set; }

        /// <summary>Mapped properties, Id included.</summary>
        public PropertyInfo[] Columns { get; private set; }

        public static EntityMap Get(Type type)
        {
            lock (_maps)
            {
                EntityMap map;
                if (!_maps.TryGetValue(type, out map))
                {
                    map = new EntityMap(type);
                    _maps[type] = map;
                }
                return map;
            }
        }

        /// <summary>
        /// Makes an object of the mapped class (or of the subclass the row's discriminator names) from a row.
        /// </summary>
        public object Read(IDataRecord record)
        {
            var type = _type;
            for (int i = 0; i < record.FieldCount; i++)
            {
                foreach (var sub in _subTypes)
                {
                    if (string.Equals(record.GetName(i), sub.Key.Column, StringComparison.OrdinalIgnoreCase)
                        && !record.IsDBNull(i) && Convert.ToInt64(record.GetValue(i)) == sub.Key.Value)
                    {
                        type = sub.Value;
                    }
                }
            }
            var map = type == _type ? this : Get(type);
            var item = Activator.CreateInstance(type);
            for (int i = 0; i < record.FieldCount; i++)
            {
                PropertyInfo p;
                if (map._byName.TryGetValue(record.GetName(i), out p) && !record.IsDBNull(i))
                {
                    p.SetValue(item, ToType(record.GetValue(i), p.PropertyType));
                }
            }
            return item;
        }

        /// <summary>Values of <see cref="Columns"/> of an object, in order.</summary>
        public object[] Values(object item)
        {
            return Columns.Select(p => p.GetValue(item)).ToArray();
        }

        /// <summary>Converts a database value to a property type (both non-null).</summary>
        public static object ToType(object value, Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value))
            {
                return value;
            }
            if (t.IsEnum)
            {
                return Enum.ToObject(t, value);
            }
            return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }

        /// <summary>True for the types that map to one column.</summary>
        public static bool IsSimple(Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                   || t == typeof(Guid) || t == typeof(byte[]);
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
        }
    }
}
