// Stand-in for DevExpress DevExpress.XtraBars.BarItem (commercial, not served): a command shown in bars and popup menus
// (as tool strip items); clicking any of its links raises ItemClick.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarItem : Component
    {
        private readonly List<ToolStripItem> _links = new List<ToolStripItem>();
        private string _caption;
        private Image _glyph;
        private bool _enabled = true;

        public string Name { get; set; }

        public int Id { get; set; }

        public BarManager Manager { get; internal set; }

        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value;
                _links.ForEach(link => link.Text = value);
            }
        }

        public Image Glyph
        {
            get { return _glyph; }
            set
            {
                _glyph = value;
                _links.ForEach(link => link.Image = value);
            }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                _links.ForEach(link => link.Enabled = value);
            }
        }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            OnItemClick(new ItemClickEventArgs(this));
        }

        protected virtual void OnItemClick(ItemClickEventArgs e)
        {
            ItemClick?.Invoke(this, e);
        }

        /// <summary>A new tool strip item showing this command: a menu item in popup menus, a button in bars.</summary>
        internal ToolStripItem CreateLink(bool inMenu)
        {
            ToolStripItem link = NewLink(inMenu);
            link.Text = _caption;
            link.Image = _glyph;
            link.Enabled = _enabled;
            link.Click += (sender, e) => PerformClick();
            link.Disposed += (sender, e) => _links.Remove(link);
            _links.Add(link);
            return link;
        }

        /// <summary>The bare tool strip item of a link (CreateLink fills it).</summary>
        internal virtual ToolStripItem NewLink(bool inMenu)
        {
            return inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
        }
    }
}
