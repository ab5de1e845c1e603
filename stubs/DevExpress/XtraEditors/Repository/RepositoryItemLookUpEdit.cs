// Stand-in for DevExpress DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit (commercial, not served): settings
// of a lookup: the rows it offers (DataSource), the member it shows (DisplayMember) and the member its value is
// (ValueMember; none means the row itself).
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object _dataSource;
        private string _displayMember;
        private string _valueMember;

        public RepositoryItemLookUpEdit()
        {
            Columns = new ItemCollection<LookUpColumnInfo>(null, OnChanged);
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                OnChanged();
            }
        }

        public string DisplayMember
        {
            get { return _displayMember; }
            set
            {
                _displayMember = value;
                OnChanged();
            }
        }

        public string ValueMember
        {
            get { return _valueMember; }
            set
            {
                _valueMember = value;
                OnChanged();
            }
        }

        public ItemCollection<LookUpColumnInfo> Columns { get; }

        public bool ShowHeader { get; set; }

        public bool PopupSizeable { get; set; }
    }
}
