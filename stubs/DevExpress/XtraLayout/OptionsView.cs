// Stand-in for DevExpress DevExpress.XtraLayout.OptionsView (commercial, not served): view options of a layout control;
// IsReadOnly True makes every editor in it read-only.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class OptionsView
    {
        private readonly Action _changed;
        private DefaultBoolean _isReadOnly;

        internal OptionsView(Action changed)
        {
            _changed = changed;
        }

        public DefaultBoolean IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                _isReadOnly = value;
                _changed();
            }
        }
    }
}
