using System.Collections;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Refills collection views with freshly loaded records.
    /// </summary>
    public static class CollectionHelper
    {
        /// <summary>Replaces the records of the view; the current record stays current if it is still there.</summary>
        public static void Refresh(RangeListCollectionView view, IEnumerable items)
        {
            view.Refresh(items);
        }

        /// <summary>Replaces the records of the view and makes <paramref name="itemToSelect"/> (matched by Id) current.</summary>
        public static void Refresh(RangeListCollectionView view, IEnumerable items, object itemToSelect)
        {
            view.Refresh(items, itemToSelect);
        }

        /// <summary>Puts a reloaded record in place of the one with its Id (or adds it) and makes it current.</summary>
        public static void RefreshItem(RangeListCollectionView view, object item)
        {
            view.RefreshItem(item);
        }
    }
}
