// Stand-in for DevExpress DevExpress.XtraBars.BarOptions (commercial, not served): options of a bar (cosmetic).
namespace DevExpress.XtraBars
{
    public class BarOptions
    {
        public bool AllowRename { get; set; }
    }
}
