// Stand-in for DevExpress DevExpress.XtraEditors.Controls.ChangingEventArgs/ChangingEventHandler (commercial, not
// served): an editor value about to change; setting Cancel keeps the old value.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }

        public object NewValue { get; set; }
    }
}
