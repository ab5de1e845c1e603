// Stands in for System.Windows.Data.CollectionView of WPF's PresentationFramework (Mono lacks it).
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace System.Windows.Data
{
    /// <summary>
    /// A view over a collection: the source items that pass <see cref="Filter"/>, ordered by
    /// <see cref="SortDescriptions"/> (property values read through TypeDescriptor), with a current item.
    /// The view is rebuilt by <see cref="Refresh"/> and whenever the sort descriptions or the filter change.
    /// </summary>
    public class CollectionView : ICollectionView
    {
        private readonly IEnumerable _source;
        private readonly SortDescriptionCollection _sortDescriptions = new SortDescriptionCollection();
        private List<object> _view = new List<object>();
        private Predicate<object> _filter;
        private CultureInfo _culture;
        private int _currentPosition = -1;

        public CollectionView(IEnumerable collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException(nameof(collection));
            }
            // Unlike WPF, whose CollectionView listens to a source that implements
            // INotifyCollectionChanged and updates the view when items are added or removed, this
            // stub reads the source only when the view is rebuilt, so such changes show only after
            // Refresh or a new filter or sort.
            _source = collection;
            ((INotifyCollectionChanged)_sortDescriptions).CollectionChanged += (sender, e) => Refresh();
            RebuildView();
        }

        public event EventHandler CurrentChanged;

        public event CurrentChangingEventHandler CurrentChanging;

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public IEnumerable SourceCollection
        {
            get { return _source; }
        }

        /// <summary>
        /// This stub sorts by these descriptions and reports CanSort as true, unlike WPF's base
        /// CollectionView, which reports CanSort as false and returns an empty
        /// SortDescriptionCollection that cannot be added to; sorting there belongs to
        /// ListCollectionView.
        /// </summary>
        public SortDescriptionCollection SortDescriptions
        {
            get { return _sortDescriptions; }
        }

        /// <summary>Items for which it returns false are left out of the view; null shows all.</summary>
        public Predicate<object> Filter
        {
            get { return _filter; }
            set
            {
                _filter = value;
                Refresh();
            }
        }

        public int Count
        {
            get { return _view.Count; }
        }

        public object CurrentItem
        {
            get { return IsCurrentInView ? _view[_currentPosition] : null; }
        }

        public int CurrentPosition
        {
            get { return _currentPosition; }
        }

        internal List<object> View
        {
            get { return _view; }
        }

        private bool IsCurrentInView
        {
            get { return _currentPosition >= 0 && _currentPosition < _view.Count; }
        }

        public object GetItemAt(int index)
        {
            return _view[index];
        }

        public IEnumerator GetEnumerator()
        {
            // The view list is replaced, never changed in place, so a running enumeration survives a refresh.
            return _view.GetEnumerator();
        }

        public bool MoveCurrentTo(object item)
        {
            return MoveCurrentToPosition(item == null ? -1 : _view.IndexOf(item));
        }

        /// <summary>Moves the current item to the position (-1 is before the first, Count after the last).</summary>
        public bool MoveCurrentToPosition(int position)
        {
            if (position < -1 || position > _view.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(position));
            }
            if (position != _currentPosition)
            {
                var args = new CurrentChangingEventArgs(true);
                CurrentChanging?.Invoke(this, args);
                if (!args.Cancel)
                {
                    _currentPosition = position;
                    CurrentChanged?.Invoke(this, EventArgs.Empty);
                }
            }
            return IsCurrentInView;
        }

        /// <summary>
        /// Rebuilds the view from the source, then raises a Reset. The current item stays current if it is
        /// still in the view, else the first item becomes current; CurrentChanged is raised only if the
        /// current item changes.
        /// </summary>
        public virtual void Refresh()
        {
            RebuildView();
        }

        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            CollectionChanged?.Invoke(this, args);
        }

        private void RebuildView()
        {
            object oldItem = CurrentItem;
            IEnumerable<object> items = _source.Cast<object>();
            if (_filter != null)
            {
                items = items.Where(x => _filter(x));
            }
            List<object> view = Sort(items).ToList();
            int position = IsCurrentInView ? view.IndexOf(oldItem) : -1;
            if (position < 0)
            {
                position = view.Count > 0 ? 0 : -1;
            }
            bool currentChanges = !ReferenceEquals(oldItem, position >= 0 ? view[position] : null);
            if (currentChanges)
            {
                CurrentChanging?.Invoke(this, new CurrentChangingEventArgs(false));
            }
            _view = view;
            _currentPosition = position;
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            if (currentChanges)
            {
                CurrentChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private IEnumerable<object> Sort(IEnumerable<object> items)
        {
            var cultureComparer = new Comparer(_culture ?? CultureInfo.CurrentCulture);
            IComparer<object> comparer = Comparer<object>.Create(cultureComparer.Compare);
            IOrderedEnumerable<object> sorted = null;
            foreach (SortDescription description in _sortDescriptions)
            {
                string name = description.PropertyName;
                Func<object, object> key = x => GetValue(x, name);
                bool ascending = description.Direction == ListSortDirection.Ascending;
                if (sorted == null)
                {
                    sorted = ascending ? items.OrderBy(key, comparer) : items.OrderByDescending(key, comparer);
                }
                else
                {
                    sorted = ascending ? sorted.ThenBy(key, comparer) : sorted.ThenByDescending(key, comparer);
                }
            }
            return sorted ?? items;
        }

        private static object GetValue(object item, string propertyName)
        {
            if (item == null || string.IsNullOrEmpty(propertyName))
            {
                return item;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(item)[propertyName];
            return property == null ? null : property.GetValue(item);
        }

        // The rest of ICollectionView, which the program does not call.
        bool ICollectionView.CanFilter
        {
            get { return true; }
        }

        bool ICollectionView.CanSort
        {
            get { return true; }
        }

        bool ICollectionView.CanGroup
        {
            get { return false; }
        }

        CultureInfo ICollectionView.Culture
        {
            get { return _culture; }
            set
            {
                _culture = value;
                Refresh();
            }
        }

        ObservableCollection<GroupDescription> ICollectionView.GroupDescriptions
        {
            get { return null; }
        }

        ReadOnlyObservableCollection<object> ICollectionView.Groups
        {
            get { return null; }
        }

        bool ICollectionView.IsCurrentAfterLast
        {
            get { return _currentPosition >= _view.Count; }
        }

        bool ICollectionView.IsCurrentBeforeFirst
        {
            get { return _currentPosition < 0; }
        }

        bool ICollectionView.IsEmpty
        {
            get { return _view.Count == 0; }
        }

        bool ICollectionView.Contains(object item)
        {
            return _view.Contains(item);
        }

        IDisposable ICollectionView.DeferRefresh()
        {
            // WPF's CollectionView supports DeferRefresh, returning an object whose Dispose runs
            // the deferred refresh; this stub throws instead.
            throw new NotSupportedException("DeferRefresh is not part of this stand-in.");
        }

        bool ICollectionView.MoveCurrentToFirst()
        {
            return MoveCurrentToPosition(_view.Count > 0 ? 0 : -1);
        }

        bool ICollectionView.MoveCurrentToLast()
        {
            return MoveCurrentToPosition(_view.Count - 1);
        }

        bool ICollectionView.MoveCurrentToNext()
        {
            return _currentPosition < _view.Count && MoveCurrentToPosition(_currentPosition + 1);
        }

        bool ICollectionView.MoveCurrentToPrevious()
        {
            return _currentPosition >= 0 && MoveCurrentToPosition(_currentPosition - 1);
        }
    }
}
