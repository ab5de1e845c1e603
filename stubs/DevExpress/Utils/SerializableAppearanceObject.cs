// Stand-in for DevExpress DevExpress.Utils.SerializableAppearanceObject (commercial, not served): the appearance the
// designer hands to editor buttons.
namespace DevExpress.Utils
{
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
