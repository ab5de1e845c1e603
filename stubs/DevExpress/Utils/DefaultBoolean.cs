// Stand-in for DevExpress DevExpress.Utils.DefaultBoolean (commercial, not served): a three-state option value.
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        Default,
        True,
        False
    }
}
