using System.Windows.Data;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// A tree of the rows of a view model's collection view; the focused node and the view's current
    /// row follow each other.
    /// </summary>
    public class DataTreeList : DevExpress.XtraTreeList.TreeList
    {
        private ListCollectionView _dataCollection;

        public ListCollectionView DataCollection
        {
            get { return _dataCollection; }
            set
            {
                _dataCollection = value;
                DataSource = value;
            }
        }
    }
}
