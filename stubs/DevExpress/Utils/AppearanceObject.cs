// Stand-in for DevExpress DevExpress.Utils.AppearanceObject (commercial, not served): colours and font of an element.
// The grid applies BackColor/ForeColor/Font set in its row style events; elsewhere the values are only kept.
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        public Font Font { get; set; }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();
    }
}
