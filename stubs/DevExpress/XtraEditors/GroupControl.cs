// Stand-in for DevExpress DevExpress.XtraEditors.GroupControl (commercial, not served): a panel with a caption bar
// (Text) above its client area; ShowCaption false drops the bar.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class GroupControl : PanelControl
    {
        /// <summary>
        /// The caption bar is a fixed 19 pixels high whatever the font, whereas DevExpress sizes it
        /// from its skin and caption font.
        /// </summary>
        private const int CaptionHeight = 19;
        private bool _showCaption = true;
        private Font _captionFont;

        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public bool ShowCaption
        {
            get { return _showCaption; }
            set
            {
                _showCaption = value;
                PerformLayout();
                Invalidate();
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                var rectangle = base.DisplayRectangle;
                int top = _showCaption ? CaptionHeight : 0;
                return new Rectangle(rectangle.X + 1, rectangle.Y + top + 1, rectangle.Width - 2, rectangle.Height - top - 2);
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_showCaption)
            {
                var caption = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
                e.Graphics.FillRectangle(SystemBrushes.Control, caption);
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, CaptionHeight - 1, ClientSize.Width, CaptionHeight - 1);
                if (_captionFont == null || _captionFont.FontFamily != Font.FontFamily || _captionFont.Size != Font.Size)
                {
                    _captionFont = new Font(Font, FontStyle.Bold);
                }
                TextRenderer.DrawText(e.Graphics, Text, _captionFont, new Rectangle(4, 0, ClientSize.Width - 8, CaptionHeight),
                    ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
