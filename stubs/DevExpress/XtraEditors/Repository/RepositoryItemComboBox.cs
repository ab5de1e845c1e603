// Stand-in for DevExpress DevExpress.XtraEditors.Repository.RepositoryItemComboBox (commercial, not served): settings of
// a combo editor; Items are the values it offers.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private bool _sorted;

        public RepositoryItemComboBox()
        {
            Items = new ItemCollection<object>(null, OnChanged);
        }

        public ItemCollection<object> Items { get; }

        public bool ImmediatePopup { get; set; }

        public bool Sorted
        {
            get { return _sorted; }
            set
            {
                _sorted = value;
                OnChanged();
            }
        }
    }
}
