using System.Drawing;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Toolbar glyphs by their resource path. The icon files are not part of this build, so every
    /// path gives a blank (transparent) image of its size: 16x16 for the "Icons16" paths, else 32x32.
    /// </summary>
    public static class BarIconHelper
    {
        private static readonly Image _small = new Bitmap(16, 16);
        private static readonly Image _large = new Bitmap(32, 32);

        public static Image GetGlyph(string path)
        {
            return path != null && path.Contains("Icons16") ? _small : _large;
        }
    }
}
