// Stand-in helper for DevExpress data binding (commercial, not served): reads the rows of a DataSource (IList,
// IListSource, BindingSource, ICollectionView or any IEnumerable), tells its owner when the list changes or the
// source's current row moves, and moves that current row (BindingSource.Position, ICollectionView.CurrentItem).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Data
{
    internal sealed class DataSourceAdapter
    {
        private readonly Action _reset;
        private readonly Action _itemChanged;
        private readonly Action _currentChanged;
        private object _source;
        private object _list;

        public DataSourceAdapter(Action reset, Action itemChanged, Action currentChanged)
        {
            _reset = reset;
            _itemChanged = itemChanged;
            _currentChanged = currentChanged;
        }

        public object Source
        {
            get { return _source; }
            set
            {
                Detach();
                _source = value;
                _list = value is IListSource listSource ? listSource.GetList() : value;
                Attach();
            }
        }

        /// <summary>The rows of the source in its own order.</summary>
        public List<object> GetRows()
        {
            var rows = new List<object>();
            if (_list is IEnumerable enumerable && !(_list is string))
            {
                foreach (var row in enumerable)
                {
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>Properties of the rows: from the typed list when the source has one, else from the first row.</summary>
        public PropertyDescriptorCollection GetItemProperties(IList<object> rows)
        {
            if (_list is ITypedList typedList)
            {
                return typedList.GetItemProperties(null);
            }
            return rows.Count > 0 && rows[0] != null ? TypeDescriptor.GetProperties(rows[0]) : PropertyDescriptorCollection.Empty;
        }

        /// <summary>The current row of a BindingSource or ICollectionView source, else null.</summary>
        public object Current
        {
            get
            {
                if (_source is BindingSource bindingSource)
                {
                    return bindingSource.Position >= 0 && bindingSource.Position < bindingSource.Count ? bindingSource.Current : null;
                }
                return (_source as ICollectionView)?.CurrentItem;
            }
        }

        public void SetCurrent(object row)
        {
            if (_source is BindingSource bindingSource)
            {
                int index = bindingSource.IndexOf(row);
                if (index >= 0 && bindingSource.Position != index)
                {
                    bindingSource.Position = index;
                }
            }
            else if (_source is ICollectionView view && !Equals(view.CurrentItem, row))
            {
                view.MoveCurrentTo(row);
            }
        }

        private void Attach()
        {
            if (_list is IBindingList bindingList)
            {
                bindingList.ListChanged += OnListChanged;
            }
            else if (_list is INotifyCollectionChanged observable)
            {
                observable.CollectionChanged += OnCollectionChanged;
            }
            if (_source is BindingSource bindingSource)
            {
                bindingSource.PositionChanged += OnCurrentChanged;
            }
            else if (_source is ICollectionView view)
            {
                view.CurrentChanged += OnCurrentChanged;
            }
        }

        private void Detach()
        {
            if (_list is IBindingList bindingList)
            {
                bindingList.ListChanged -= OnListChanged;
            }
            else if (_list is INotifyCollectionChanged observable)
            {
                observable.CollectionChanged -= OnCollectionChanged;
            }
            if (_source is BindingSource bindingSource)
            {
                bindingSource.PositionChanged -= OnCurrentChanged;
            }
            else if (_source is ICollectionView view)
            {
                view.CurrentChanged -= OnCurrentChanged;
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                _itemChanged?.Invoke();
            }
            else
            {
                _reset();
            }
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            _reset();
        }

        private void OnCurrentChanged(object sender, EventArgs e)
        {
            _currentChanged?.Invoke();
        }

        /// <summary>Reads a property (or a dotted path of properties) of a row.</summary>
        public static object GetValue(object row, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            foreach (var name in path.Split('.'))
            {
                if (row == null)
                {
                    return null;
                }
                var property = TypeDescriptor.GetProperties(row).Find(name, false);
                if (property == null)
                {
                    return null;
                }
                row = property.GetValue(row);
            }
            return row is DBNull ? null : row;
        }

        /// <summary>Equality of data values: numbers compare by value whatever their type, text to anything by its text.</summary>
        public static bool ValuesEqual(object a, object b)
        {
            if (a is DBNull)
            {
                a = null;
            }
            if (b is DBNull)
            {
                b = null;
            }
            if (a == null || b == null)
            {
                return a == null && b == null;
            }
            if (a.Equals(b))
            {
                return true;
            }
            if (IsNumber(a) && IsNumber(b))
            {
                return Convert.ToDecimal(a, CultureInfo.InvariantCulture) == Convert.ToDecimal(b, CultureInfo.InvariantCulture);
            }
            if (a is string || b is string)
            {
                return string.Equals(ToText(a), ToText(b), StringComparison.Ordinal);
            }
            return false;
        }

        private static string ToText(object value)
        {
            return Convert.ToString(value is Enum ? Convert.ToInt64(value, CultureInfo.InvariantCulture) : value, CultureInfo.InvariantCulture) ?? string.Empty;
        }

        public static bool IsNumber(object value)
        {
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }
    }
}
