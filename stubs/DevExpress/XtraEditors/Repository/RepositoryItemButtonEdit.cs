// Stand-in for DevExpress DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit (commercial, not served): settings of
// an editor with buttons at its right.
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles _textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons = new ItemCollection<EditorButton>(null, OnChanged);
        }

        public ItemCollection<EditorButton> Buttons { get; }

        public TextEditStyles TextEditStyle
        {
            get { return _textEditStyle; }
            set
            {
                _textEditStyle = value;
                OnChanged();
            }
        }

        /// <summary>Whether Delete may clear the value (anything but False allows it).</summary>
        public DefaultBoolean AllowNullInput { get; set; }
    }
}
