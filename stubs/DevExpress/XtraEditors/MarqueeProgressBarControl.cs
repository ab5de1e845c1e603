// Stand-in for DevExpress DevExpress.XtraEditors.MarqueeProgressBarControl (commercial, not served): an endlessly running
// progress bar; EditValue (its caption) is only kept.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MarqueeProgressBarControl : ProgressBar, ISupportInitialize
    {
        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
        }

        public RepositoryItem Properties { get; } = new RepositoryItem();

        public object EditValue { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
