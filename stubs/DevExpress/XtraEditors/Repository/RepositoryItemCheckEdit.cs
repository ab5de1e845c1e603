// Stand-in for DevExpress DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit (commercial, not served): settings of
// a check editor: its caption and on which side the box is.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption;
        private HorzAlignment _glyphAlignment;

        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value;
                OnChanged();
            }
        }

        public HorzAlignment GlyphAlignment
        {
            get { return _glyphAlignment; }
            set
            {
                _glyphAlignment = value;
                OnChanged();
            }
        }
    }
}
