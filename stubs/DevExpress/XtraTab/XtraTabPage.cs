// Stand-in for DevExpress DevExpress.XtraTab.XtraTabPage (commercial, not served): a tab page; PageVisible false takes
// its tab out of the tab control until it is set back.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        private bool _pageVisible = true;

        public bool PageVisible
        {
            get { return _pageVisible; }
            set
            {
                _pageVisible = value;
                Owner?.UpdatePages();
            }
        }

        /// <summary>The tab control the page was added to (kept while the page is hidden).</summary>
        internal XtraTabControl Owner { get; set; }
    }
}
