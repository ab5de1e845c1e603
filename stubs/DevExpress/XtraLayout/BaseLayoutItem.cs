// Stand-in for DevExpress DevExpress.XtraLayout.BaseLayoutItem (commercial, not served): an element of a layout tree.
// Location and Size are as the designer set them (the controls are already placed); Text is the caption; Visibility
// Never hides the item with everything in it.
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private string _text;
        private bool _textVisible = true;
        private LayoutVisibility _visibility;

        public string Name { get; set; }

        public string CustomizationFormText { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

        public Size TextSize { get; set; }

        public Utils.Padding Padding { get; set; }

        public bool AllowHotTrack { get; set; }

        public LayoutControlGroup Parent { get; internal set; }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                Owner?.UpdateItems();
            }
        }

        public bool TextVisible
        {
            get { return _textVisible; }
            set
            {
                _textVisible = value;
                Owner?.UpdateItems();
            }
        }

        public LayoutVisibility Visibility
        {
            get { return _visibility; }
            set
            {
                _visibility = value;
                Owner?.UpdateItems();
            }
        }

        /// <summary>The layout control whose tree holds this item.</summary>
        internal virtual LayoutControl Owner
        {
            get { return Parent?.Owner; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
