// Stand-in for DevExpress DevExpress.XtraEditors.ProgressBarControl (commercial, not served): a progress bar whose
// Position is the bar's value (0..100) and whose Properties.Step is the bar's step.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ProgressBarControl : ProgressBar, ISupportInitialize
    {
        public ProgressBarControl()
        {
            Properties.Changed = () => Step = Properties.Step;
        }

        public RepositoryItemProgressBar Properties { get; } = new RepositoryItemProgressBar();

        public int Position
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
