// Stands in for System.Windows.Data.ListCollectionView of WPF's PresentationFramework (Mono lacks it).
using System.Collections;

namespace System.Windows.Data
{
    /// <summary>
    /// A <see cref="CollectionView"/> over a list. It is also a read-only IList of the view's items, so list
    /// binding sees them sorted and filtered. Subclasses may change the source list through
    /// <see cref="SourceList"/> and then call <see cref="CollectionView.Refresh"/> to rebuild the view.
    /// </summary>
    public class ListCollectionView : CollectionView, IList
    {
        public ListCollectionView(IList list)
            : base(list)
        {
        }

        /// <summary>The source list itself (the one given to the constructor).</summary>
        protected IList SourceList
        {
            get { return (IList)SourceCollection; }
        }

        object IList.this[int index]
        {
            get { return GetItemAt(index); }
            set { throw new NotSupportedException(); }
        }

        bool IList.IsReadOnly
        {
            get { return true; }
        }

        bool IList.IsFixedSize
        {
            get { return true; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return this; }
        }

        int IList.IndexOf(object value)
        {
            return View.IndexOf(value);
        }

        bool IList.Contains(object value)
        {
            return View.Contains(value);
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)View).CopyTo(array, index);
        }

        int IList.Add(object value)
        {
            throw new NotSupportedException();
        }

        void IList.Insert(int index, object value)
        {
            throw new NotSupportedException();
        }

        void IList.Remove(object value)
        {
            throw new NotSupportedException();
        }

        void IList.RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        void IList.Clear()
        {
            throw new NotSupportedException();
        }
    }
}
