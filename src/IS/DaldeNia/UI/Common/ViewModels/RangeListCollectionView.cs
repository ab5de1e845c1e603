using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Data;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// A list collection view whose source list is changed in place: all at once
    /// (<see cref="Refresh(IEnumerable, object)"/>) or one record at a time. Records are
    /// <see cref="DomainObject"/>s and are matched by Id, so a reloaded copy of a record takes
    /// the place, and the selection, of the old one.
    /// </summary>
    public class RangeListCollectionView : ListCollectionView
    {
        public RangeListCollectionView(IList list)
            : base(list)
        {
        }

        /// <summary>Raised after the source list has been changed through this view.</summary>
        public event Action ListCollectionChanged;

        /// <summary>Replaces the records; the current record stays current if it is still there.</summary>
        public void Refresh(IEnumerable items)
        {
            Refresh(items, null);
        }

        /// <summary>
        /// Replaces the records and makes <paramref name="itemToSelect"/> (matched by Id) current;
        /// with null the current record stays current if it is still there.
        /// </summary>
        public void Refresh(IEnumerable items, object itemToSelect)
        {
            object selection = itemToSelect ?? CurrentItem;
            object[] newItems = items == null ? new object[0] : items.Cast<object>().ToArray();
            SourceList.Clear();
            foreach (object item in newItems)
            {
                SourceList.Add(item);
            }
            Refresh();
            Select(selection);
            OnListCollectionChanged();
        }

        /// <summary>Puts a reloaded record in place of the one with its Id (or adds it) and makes it current.</summary>
        public void RefreshItem(object item)
        {
            int index = IndexInSource(item);
            if (index >= 0)
            {
                SourceList[index] = item;
            }
            else
            {
                SourceList.Add(item);
            }
            Refresh();
            MoveCurrentTo(item);
            OnListCollectionChanged();
        }

        /// <summary>
        /// Puts <paramref name="newItem"/> in place of <paramref name="oldItem"/> (or adds it) without
        /// rebuilding the view; call <see cref="RaiseCollectionChangedEvent"/> after a batch.
        /// </summary>
        public void InsertItem(object oldItem, object newItem)
        {
            int index = IndexInSource(oldItem);
            if (index >= 0)
            {
                SourceList[index] = newItem;
            }
            else
            {
                SourceList.Add(newItem);
            }
        }

        /// <summary>Removes the record (matched by Id).</summary>
        public void Remove(object item)
        {
            int index = IndexInSource(item);
            if (index >= 0)
            {
                SourceList.RemoveAt(index);
                Refresh();
                OnListCollectionChanged();
            }
        }

        /// <summary>
        /// Rebuilds the view from the source list and tells the listeners; they get a Reset, which
        /// covers any <paramref name="action"/>.
        /// </summary>
        public void RaiseCollectionChangedEvent(NotifyCollectionChangedAction action, object item)
        {
            Refresh();
            OnListCollectionChanged();
        }

        /// <summary>The records as shown (filtered and sorted), fixed at the time of the call.</summary>
        public CollectionView GetForPrint()
        {
            return new ListCollectionView(this.Cast<object>().ToList());
        }

        private void Select(object item)
        {
            if (item == null)
            {
                return;
            }
            object match = this.Cast<object>().FirstOrDefault(x => SameRecord(x, item));
            if (match != null)
            {
                MoveCurrentTo(match);
            }
        }

        private int IndexInSource(object item)
        {
            for (int i = 0; i < SourceList.Count; i++)
            {
                if (SameRecord(SourceList[i], item))
                {
                    return i;
                }
            }
            return -1;
        }

        private static bool SameRecord(object x, object y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            var a = x as DomainObject;
            var b = y as DomainObject;
            return a != null && b != null && a.Id == b.Id;
        }

        private void OnListCollectionChanged()
        {
            ListCollectionChanged?.Invoke();
        }
    }
}
