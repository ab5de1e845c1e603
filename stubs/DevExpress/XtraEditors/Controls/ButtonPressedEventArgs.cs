// Stand-in for DevExpress DevExpress.XtraEditors.Controls.ButtonPressedEventArgs/ButtonPressedEventHandler (commercial,
// not served): the editor button that was pressed.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }
}
