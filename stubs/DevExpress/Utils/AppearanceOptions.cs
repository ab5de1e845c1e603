// Stand-in for DevExpress DevExpress.Utils.AppearanceOptions (commercial, not served): which appearance values apply (cosmetic).
namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseForeColor { get; set; }

        public bool UseTextOptions { get; set; }
    }
}
