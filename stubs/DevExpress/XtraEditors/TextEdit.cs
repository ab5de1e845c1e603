// Stand-in for DevExpress DevExpress.XtraEditors.TextEdit (commercial, not served): a text editor hosting a TextBox;
// every typed change becomes the EditValue (a string). Masks are not enforced.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }

        protected override Control CreateEditor()
        {
            return new TextBox();
        }

        protected override void OnEditorTextChanged()
        {
            SetValueFromEditor(Editor.Text);
        }

        protected override void ShowValue(object value)
        {
            var text = Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;
            if (Editor.Text != text)
            {
                Editor.Text = text;
            }
        }

        protected override void OnPropertiesChanged()
        {
            if (Editor is TextBoxBase textBox)
            {
                textBox.ReadOnly = Properties.ReadOnly;
                // A MaxLength of 0 caps typing at 32767 characters here, whereas in DevExpress 0
                // means no limit.
                textBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
                (textBox as TextBox).CharacterCasing = Properties.CharacterCasing;
            }
            base.OnPropertiesChanged();
        }
    }
}
