// Stand-in for DevExpress DevExpress.XtraLayout.LayoutControl (commercial, not served): a panel whose controls stay
// where the designer put them, each captioned at its left (or top) by its layout item's Text; groups with borders are
// framed and captioned; an item with Visibility Never hides its control and caption.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutControl : Panel, ISupportInitialize
    {
        private const int CaptionHeight = 19;
        private readonly Dictionary<LayoutControlItem, Label> _labels = new Dictionary<LayoutControlItem, Label>();
        private readonly List<KeyValuePair<Rectangle, string>> _frames = new List<KeyValuePair<Rectangle, string>>();
        private LayoutControlGroup _root;
        private int _initCount;

        public LayoutControl()
        {
            AutoScroll = true;
            OptionsView = new OptionsView(ApplyReadOnly);
        }

        public LayoutControlGroup Root
        {
            get { return _root; }
            set
            {
                if (_root != null)
                {
                    _root.LayoutControl = null;
                }
                _root = value;
                if (_root != null)
                {
                    _root.LayoutControl = this;
                }
                UpdateItems();
            }
        }

        public OptionsView OptionsView { get; }

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            if (_initCount > 0 && --_initCount == 0)
            {
                UpdateItems();
            }
        }

        /// <summary>Shows or hides each item's control and caption and recomputes the group frames.</summary>
        internal void UpdateItems()
        {
            if (_initCount > 0 || _root == null)
            {
                return;
            }
            _frames.Clear();
            Place(_root, true);
            Invalidate();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            UpdateItems();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var frame in _frames)
            {
                var bounds = frame.Key;
                bounds.Offset(AutoScrollPosition);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds);
                if (frame.Value != null)
                {
                    var caption = new Rectangle(bounds.X + 1, bounds.Y + 1, bounds.Width - 1, CaptionHeight);
                    e.Graphics.FillRectangle(SystemBrushes.ControlLight, caption);
                    caption.X += 4;
                    TextRenderer.DrawText(e.Graphics, frame.Value, Font, caption, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                }
            }
        }

        /// <summary>
        /// Unlike DevExpress, which sizes and positions each control from the layout tree, this
        /// keeps every control at its designer Bounds and only toggles Visible; item Location,
        /// Size, Padding and size constraints are never applied.
        /// </summary>
        private Rectangle Place(BaseLayoutItem item, bool parentShown)
        {
            bool shown = parentShown && item.Visibility != LayoutVisibility.Never;
            var bounds = Rectangle.Empty;
            if (item is LayoutControlGroup group)
            {
                foreach (var child in group.Items)
                {
                    bounds = Union(bounds, Place(child, shown));
                }
                if (shown && group != _root && group.GroupBordersVisible && !bounds.IsEmpty)
                {
                    // The frame margins are fixed pixel offsets, with 33 at the top leaving room
                    // for the 19-pixel caption strip drawn in OnPaint, rather than coming from the
                    // DevExpress skin.
                    bounds = Rectangle.FromLTRB(bounds.Left - 14, bounds.Top - 33, bounds.Right + 14, bounds.Bottom + 14);
                    _frames.Add(new KeyValuePair<Rectangle, string>(bounds, group.TextVisible ? group.Text : null));
                }
            }
            else if (item is LayoutControlItem controlItem && controlItem.Control != null)
            {
                var control = controlItem.Control;
                control.Visible = shown;
                if (control is DevExpress.XtraBars.StandaloneBarDockControl && controlItem.Size.Width - 4 > control.Width)
                {
                    control.Width = controlItem.Size.Width - 4; // a tool bar fills its item's width, as in DevExpress
                }
                bounds = shown ? Unscrolled(control.Bounds) : Rectangle.Empty;
                bounds = Union(bounds, PlaceLabel(controlItem, shown && controlItem.TextVisible && !string.IsNullOrEmpty(controlItem.Text)));
            }
            return bounds;
        }

        /// <summary>Puts the item's caption beside its control; returns the caption's bounds (unscrolled) or empty.</summary>
        private Rectangle PlaceLabel(LayoutControlItem item, bool shown)
        {
            _labels.TryGetValue(item, out Label label);
            if (!shown)
            {
                if (label != null)
                {
                    label.Visible = false;
                }
                return Rectangle.Empty;
            }
            if (label == null)
            {
                // Captions are ordinary Label children of the panel here, whereas DevExpress
                // paints item text itself; once made, a label is only hidden, never removed.
                label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
                _labels.Add(item, label);
                Controls.Add(label);
            }
            var measured = TextRenderer.MeasureText(item.Text, Font);
            var size = new Size(System.Math.Max(item.TextSize.Width, measured.Width), System.Math.Max(item.TextSize.Height, measured.Height));
            var control = Unscrolled(item.Control.Bounds);
            var location = item.TextLocation == Locations.Top
                ? new Point(control.Left, control.Top - size.Height - 2)
                : new Point(control.Left - item.TextToControlDistance - size.Width, control.Top + (System.Math.Min(control.Height, 21) - size.Height) / 2);
            label.Text = item.Text;
            label.Bounds = new Rectangle(Point.Add(location, new Size(AutoScrollPosition)), size);
            label.Visible = true;
            return new Rectangle(location, size);
        }

        private void ApplyReadOnly()
        {
            bool readOnly = OptionsView.IsReadOnly == DefaultBoolean.True;
            foreach (var edit in Descendants(this).OfType<BaseEdit>())
            {
                edit.Properties.ReadOnly = readOnly;
            }
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }

        private Rectangle Unscrolled(Rectangle bounds)
        {
            bounds.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            return bounds;
        }

        private static Rectangle Union(Rectangle a, Rectangle b)
        {
            return a.IsEmpty ? b : b.IsEmpty ? a : Rectangle.Union(a, b);
        }
    }
}
