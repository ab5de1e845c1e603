// Stand-in helper for the DevExpress item collections (commercial, not served): the columns, bands, buttons, combo items,
// bars and layout items collections the designers fill with Add/AddRange. Tells its owner about each added item and
// about every change, so the owning control can redraw.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.Utils
{
    public class ItemCollection<T> : Collection<T>
    {
        private readonly Action<T> _added;
        private readonly Action _changed;
        private bool _inRange;

        public ItemCollection(Action<T> added = null, Action changed = null)
        {
            _added = added;
            _changed = changed;
        }

        public void AddRange(T[] items)
        {
            _inRange = true;
            try
            {
                foreach (var item in items)
                {
                    Add(item);
                }
            }
            finally
            {
                _inRange = false;
            }
            OnChanged();
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            _added?.Invoke(item);
            OnChanged();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            _added?.Invoke(item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        private void OnChanged()
        {
            if (!_inRange)
            {
                _changed?.Invoke();
            }
        }
    }
}
