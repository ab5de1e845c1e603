// Stand-in for DevExpress DevExpress.XtraEditors.Repository.RepositoryItemTextEdit (commercial, not served): settings
// of a text editor. The mask is kept, not enforced.
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int _maxLength;
        private CharacterCasing _characterCasing;

        public MaskProperties Mask { get; } = new MaskProperties();

        public string NullText { get; set; }

        public int MaxLength
        {
            get { return _maxLength; }
            set
            {
                _maxLength = value;
                OnChanged();
            }
        }

        public CharacterCasing CharacterCasing
        {
            get { return _characterCasing; }
            set
            {
                _characterCasing = value;
                OnChanged();
            }
        }
    }
}
