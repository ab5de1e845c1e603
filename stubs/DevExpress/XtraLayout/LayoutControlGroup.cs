// Stand-in for DevExpress DevExpress.XtraLayout.LayoutControlGroup (commercial, not served): a group of layout items,
// framed and captioned when GroupBordersVisible (the root group of a layout control is not).
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutControlGroup : BaseLayoutItem
    {
        private bool _groupBordersVisible = true;

        public LayoutControlGroup()
        {
            Items = new ItemCollection<BaseLayoutItem>(item => item.Parent = this, () => Owner?.UpdateItems());
        }

        public ItemCollection<BaseLayoutItem> Items { get; }

        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        public bool GroupBordersVisible
        {
            get { return _groupBordersVisible; }
            set
            {
                _groupBordersVisible = value;
                Owner?.UpdateItems();
            }
        }

        /// <summary>Set on the root group by its layout control.</summary>
        internal LayoutControl LayoutControl { get; set; }

        internal override LayoutControl Owner
        {
            get { return LayoutControl ?? base.Owner; }
        }
    }
}
