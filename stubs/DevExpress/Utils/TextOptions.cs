// Stand-in for DevExpress DevExpress.Utils.TextOptions (commercial, not served): text alignment of an appearance (cosmetic).
namespace DevExpress.Utils
{
    public class TextOptions
    {
        public VertAlignment VAlignment { get; set; }
    }
}
