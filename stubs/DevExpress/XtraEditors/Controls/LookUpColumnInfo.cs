// Stand-in for DevExpress DevExpress.XtraEditors.Controls.LookUpColumnInfo (commercial, not served): a column of a
// lookup's drop-down; the first one also gives the shown text when the lookup has no DisplayMember.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
            Visible = true;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment)
            : this(fieldName, caption)
        {
            Width = width;
            Visible = visible;
        }

        public string FieldName { get; set; }

        public string Caption { get; set; }

        public int Width { get; set; }

        public bool Visible { get; set; }
    }
}
