// Stand-in for DevExpress DevExpress.XtraGrid.GridControl (commercial, not served): hosts a System.Windows.Forms
// DataGridView (and a footer strip for summaries) in which its MainView shows the rows of DataSource (IList,
// IListSource, BindingSource, ICollectionView or any IEnumerable). The view is refilled when DataSource is set, when the
// source reports a change and on RefreshDataSource(). Double clicks on the hosted grid are this control's DoubleClick;
// Load is raised when the control is first created.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        /// <summary>The handle of no row.</summary>
        public const int InvalidRowHandle = int.MinValue;

        private object _dataSource;
        private BaseView _mainView;
        private int _initCount;

        public GridControl()
        {
            Grid = new System.Windows.Forms.DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                RowHeadersWidth = 20,
                BackgroundColor = System.Drawing.SystemColors.Window
            };
            Footer = new Panel { Dock = DockStyle.Bottom, Height = 20, Visible = false, BorderStyle = BorderStyle.FixedSingle };
            Controls.Add(Grid);
            Controls.Add(Footer);
            Grid.DoubleClick += (sender, e) => OnDoubleClick(e);
            Data = new DataSourceAdapter(RefreshDataSource, Grid.Invalidate, () => (_mainView as Views.Grid.GridView)?.FocusSourceCurrent());
            ViewCollection = new ItemCollection<BaseView>();
            RepositoryItems = new ItemCollection<RepositoryItem>();
        }

        public virtual object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                Data.Source = value;
                RefreshDataSource();
            }
        }

        /// <summary>The view that shows the data.</summary>
        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView?.Detach();
                _mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    value.Attach();
                }
                RefreshDataSource();
            }
        }

        public ItemCollection<BaseView> ViewCollection { get; }

        public ItemCollection<RepositoryItem> RepositoryItems { get; }

        public object MenuManager { get; set; }

        public event EventHandler Load;

        /// <summary>The hosted grid the view draws in.</summary>
        internal System.Windows.Forms.DataGridView Grid { get; }

        /// <summary>The strip under the grid that shows column summaries.</summary>
        internal Panel Footer { get; }

        internal DataSourceAdapter Data { get; }

        internal bool IsInitializing
        {
            get { return _initCount > 0; }
        }

        /// <summary>Reads the data source again and shows it.</summary>
        public virtual void RefreshDataSource()
        {
            if (!IsInitializing)
            {
                _mainView?.RefreshData();
            }
        }

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            if (_initCount > 0 && --_initCount == 0)
            {
                RefreshDataSource();
            }
        }

        protected virtual void OnLoad(EventArgs e)
        {
            Load?.Invoke(this, e);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            RefreshDataSource();
            OnLoad(EventArgs.Empty);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Grid.Focus();
        }
    }
}
