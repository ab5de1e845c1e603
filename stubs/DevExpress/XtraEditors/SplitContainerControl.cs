// Stand-in for DevExpress DevExpress.XtraEditors.SplitContainerControl (commercial, not served): a split container;
// SplitterPosition is the width of Panel1 and PanelVisibility collapses one panel.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private SplitPanelVisibility _panelVisibility;

        public SplitPanelVisibility PanelVisibility
        {
            get { return _panelVisibility; }
            set
            {
                _panelVisibility = value;
                Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }

        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { SplitterDistance = Math.Max(Panel1MinSize, Math.Min(value, Width - Panel2MinSize - SplitterWidth)); }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
