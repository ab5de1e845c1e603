// Stand-in for DevExpress DevExpress.XtraLayout.OptionsCustomizationForm (commercial, not served): where the layout's
// customization form opens at design time (cosmetic).
using System.Drawing;

namespace DevExpress.XtraLayout
{
    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }
}
