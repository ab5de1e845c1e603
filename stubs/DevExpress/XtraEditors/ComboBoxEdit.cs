// Stand-in for DevExpress DevExpress.XtraEditors.ComboBoxEdit (commercial, not served): a combo editor hosting a
// ComboBox filled from Properties.Items. EditValue is the chosen item (or the typed text when the text can be typed);
// SelectedIndex/SelectedItem read and set it by position in Properties.Items.
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ButtonEdit
    {
        public ComboBoxEdit()
        {
            Combo.SelectedIndexChanged += (sender, e) =>
            {
                if (Combo.SelectedIndex >= 0)
                {
                    SetValueFromEditor(Combo.SelectedItem);
                }
            };
        }

        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
        }

        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        public object SelectedItem
        {
            get { return SelectedIndex >= 0 ? EditValue : null; }
            set { EditValue = value; }
        }

        public event EventHandler SelectedIndexChanged;

        protected override bool HasOwnDropDown
        {
            get { return true; }
        }

        private ComboBox Combo
        {
            get { return (ComboBox)Editor; }
        }

        public void ShowPopup()
        {
            Combo.DroppedDown = true;
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemComboBox();
        }

        protected override Control CreateEditor()
        {
            return new ComboBox();
        }

        protected override void OnEditorTextChanged()
        {
            if (Combo.DropDownStyle == ComboBoxStyle.DropDown && Combo.SelectedIndex < 0)
            {
                SetValueFromEditor(Combo.Text);
            }
        }

        protected override void ShowValue(object value)
        {
            int index = value == null ? -1 : Combo.Items.IndexOf(value);
            if (Combo.SelectedIndex != index)
            {
                Combo.SelectedIndex = index;
            }
            if (index < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDown)
            {
                Combo.Text = Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;
            }
        }

        protected override void OnPropertiesChanged()
        {
            Combo.BeginUpdate();
            Combo.Items.Clear();
            Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Combo.Sorted = Properties.Sorted;
            Combo.Items.AddRange(Properties.Items.Where(item => item != null).ToArray());
            Combo.EndUpdate();
            // ReadOnly disables the whole combo here, so it greys out and takes no focus;
            // DevExpress keeps a read-only editor enabled and only blocks edits.
            Combo.Enabled = !Properties.ReadOnly;
            base.OnPropertiesChanged();
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            // Raised on every EditValue change, typed text that matches no item included;
            // DevExpress raises it only when the selected index changes.
            SelectedIndexChanged?.Invoke(this, e);
        }
    }
}
