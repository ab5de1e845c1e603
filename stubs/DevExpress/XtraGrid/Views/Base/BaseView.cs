// Stand-in for DevExpress DevExpress.XtraGrid.Views.Base.BaseView (commercial, not served): a view of a grid control's
// data; the control's MainView draws in the control's hosted grid.
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        private int _initCount;

        public string Name { get; set; }

        public GridControl GridControl { get; set; }

        /// <summary>Whether the view or its control is between BeginInit and EndInit, or the view shows nothing yet.</summary>
        protected bool IsInitializing
        {
            get { return _initCount > 0 || GridControl == null || GridControl.IsInitializing || GridControl.MainView != this; }
        }

        /// <summary>Reads the control's data source again and shows it.</summary>
        public abstract void RefreshData();

        public void Focus()
        {
            GridControl?.Focus();
        }

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            if (_initCount > 0 && --_initCount == 0)
            {
                RefreshData();
            }
        }

        /// <summary>Starts drawing in the control's hosted grid (the view became MainView).</summary>
        internal abstract void Attach();

        /// <summary>Stops drawing in the control's hosted grid.</summary>
        internal abstract void Detach();
    }
}
