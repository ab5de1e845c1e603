// Stand-in for DevExpress DevExpress.XtraEditors.CheckEdit (commercial, not served): a check editor hosting a CheckBox
// captioned Properties.Caption. EditValue is a bool (false at first); Checked reads and sets it.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : BaseEdit
    {
        public CheckEdit()
        {
            Box.CheckedChanged += (sender, e) => SetValueFromEditor(Box.Checked);
            EditValue = false;
        }

        public new RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)base.Properties; }
        }

        public bool Checked
        {
            get { return EditValue is bool value && value; }
            set { EditValue = value; }
        }

        public event EventHandler CheckedChanged;

        private CheckBox Box
        {
            get { return (CheckBox)Editor; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemCheckEdit();
        }

        protected override Control CreateEditor()
        {
            return new CheckBox();
        }

        protected override void ShowValue(object value)
        {
            Box.Checked = value is bool isChecked && isChecked;
        }

        protected override void OnPropertiesChanged()
        {
            Box.Text = Properties.Caption;
            // Only Far puts the box at the right; Center, like Near, leaves it at the left here,
            // whereas DevExpress centers the box for Center.
            Box.CheckAlign = Properties.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            Box.AutoCheck = !Properties.ReadOnly;
            base.OnPropertiesChanged();
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            CheckedChanged?.Invoke(this, e);
        }
    }
}
