using System.Drawing;

namespace IS.DaldeNia.UI.Common.Properties
{
    /// <summary>
    /// Images of the platform's menus. The image files are not part of this build, so each is a blank
    /// (transparent) 16x16 placeholder.
    /// </summary>
    public static class Resources
    {
        private static readonly Bitmap _blank = new Bitmap(16, 16);

        public static Bitmap excel_16
        {
            get { return _blank; }
        }

        public static Bitmap pdf_16
        {
            get { return _blank; }
        }

        public static Bitmap gosuslugi_16
        {
            get { return _blank; }
        }

        public static Bitmap warning
        {
            get { return _blank; }
        }
    }
}
