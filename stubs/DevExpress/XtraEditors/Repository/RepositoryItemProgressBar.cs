// Stand-in for DevExpress DevExpress.XtraEditors.Repository.RepositoryItemProgressBar (commercial, not served): settings
// of a progress bar.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int _step = 10;

        public int Step
        {
            get { return _step; }
            set
            {
                _step = value;
                OnChanged();
            }
        }

        public bool ShowTitle { get; set; }
    }
}
