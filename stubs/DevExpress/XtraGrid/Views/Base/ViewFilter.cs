// Stand-in for DevExpress DevExpress.XtraGrid.Views.Base.ViewFilter (commercial, not served): the view's filter made of
// its columns' filters; Clear() removes them all.
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public class ViewFilter
    {
        private readonly GridView _view;

        internal ViewFilter(GridView view)
        {
            _view = view;
        }

        public void Clear()
        {
            foreach (var column in _view.Columns)
            {
                column.ResetFilter();
            }
            _view.RefreshData();
        }
    }
}
