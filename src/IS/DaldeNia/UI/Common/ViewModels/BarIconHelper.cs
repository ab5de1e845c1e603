using System.Drawing;
using System.IO;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Toolbar glyphs by their resource path. The icon files are not part of this build, so every
    /// path gives a blank (transparent) image of its size: 16x16 for the "Icons16" paths, else 32x32.
    /// The "media_stop_&lt;colour&gt;" icons, which colour legends use, are squares of that colour.
    /// </summary>
    public static class BarIconHelper
    {
        private static readonly Image _small = new Bitmap(16, 16);
        private static readonly Image _large = new Bitmap(32, 32);

        public static Image GetGlyph(string path)
        {
            int size = path != null && path.Contains("Icons16") ? 16 : 32;
            string name = Path.GetFileNameWithoutExtension(path ?? string.Empty);
            if (name.StartsWith("media_stop_"))
            {
                var square = new Bitmap(size, size);
                using (Graphics graphics = Graphics.FromImage(square))
                using (var brush = new SolidBrush(Color.FromName(name.Substring("media_stop_".Length))))
                {
                    graphics.FillRectangle(brush, 2, 2, size - 4, size - 4);
                }
                return square;
            }
            return size == 16 ? _small : _large;
        }
    }
}
