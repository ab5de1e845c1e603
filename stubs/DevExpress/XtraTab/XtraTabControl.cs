// Stand-in for DevExpress DevExpress.XtraTab.XtraTabControl (commercial, not served): a tab control showing, in the order
// they were added, the pages whose PageVisible is true; SelectedTabPage may name a page before it is added.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly List<XtraTabPage> _pages = new List<XtraTabPage>();
        private XtraTabPage _selectedTabPage;
        private bool _updating;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                _selectedTabPage = value;
                if (value != null && TabPages.Contains(value))
                {
                    SelectedTab = value;
                }
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            UpdatePages();
        }

        /// <summary>Puts exactly the visible pages on the tabs, keeping the selected page where it stays visible.</summary>
        internal void UpdatePages()
        {
            var visible = _pages.Where(page => page.PageVisible).ToList();
            if (_updating || visible.SequenceEqual(TabPages.Cast<TabPage>()))
            {
                return;
            }
            _updating = true;
            try
            {
                var selected = SelectedTab;
                TabPages.Clear();
                TabPages.AddRange(visible.ToArray());
                if (selected != null && visible.Contains(selected))
                {
                    SelectedTab = selected;
                }
            }
            finally
            {
                _updating = false;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!_updating && e.Control is XtraTabPage page && !_pages.Contains(page))
            {
                _pages.Add(page);
                page.Owner = this;
                if (page == _selectedTabPage)
                {
                    SelectedTab = page;
                }
                UpdatePages();
            }
        }
    }
}
