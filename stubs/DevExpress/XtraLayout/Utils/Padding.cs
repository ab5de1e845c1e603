// Stand-in for DevExpress DevExpress.XtraLayout.Utils.Padding (commercial, not served): spacing around a layout item
// (cosmetic; the designer already places the controls).
namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; }

        public int Right { get; }

        public int Top { get; }

        public int Bottom { get; }
    }
}
