// Stand-in for DevExpress DevExpress.Utils.KeyShortcut (commercial, not served): the key of an editor button.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }
}
