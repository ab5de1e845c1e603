// Stand-in for DevExpress DevExpress.Utils.FormatInfo (commercial, not served): display format of a grid column;
// a numeric format string is applied to the column's cells and sums.
namespace DevExpress.Utils
{
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }

        public string FormatString { get; set; }
    }
}
