// Stand-in for DevExpress DevExpress.XtraEditors.DateEdit (commercial, not served): a date editor hosting a
// DateTimePicker. EditValue is the DateTime shown, or null, shown blank; picking or typing a date sets it and Delete
// clears it unless AllowNullInput is False.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class DateEdit : ButtonEdit
    {
        private const string DateFormat = "dd.MM.yyyy";

        public DateEdit()
        {
            Picker.ValueChanged += (sender, e) => TakeDate();
            Picker.CloseUp += (sender, e) => TakeDate();
            Picker.KeyDown += (sender, e) =>
            {
                if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && Properties.AllowNullInput != DefaultBoolean.False && !Properties.ReadOnly)
                {
                    EditValue = null;
                }
            };
        }

        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        protected override bool HasOwnDropDown
        {
            get { return true; }
        }

        private DateTimePicker Picker
        {
            get { return (DateTimePicker)Editor; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemDateEdit();
        }

        protected override Control CreateEditor()
        {
            return new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = " " };
        }

        protected override void OnEditorTextChanged()
        {
        }

        protected override void ShowValue(object value)
        {
            if (value is DateTime date)
            {
                Picker.CustomFormat = DateFormat;
                Picker.Value = date < Picker.MinDate ? Picker.MinDate : date > Picker.MaxDate ? Picker.MaxDate : date;
            }
            else
            {
                Picker.CustomFormat = " ";
            }
        }

        protected override void OnPropertiesChanged()
        {
            Picker.MinDate = Properties.MinValue > DateTimePicker.MinimumDateTime ? Properties.MinValue : DateTimePicker.MinimumDateTime;
            Picker.Enabled = !Properties.ReadOnly;
            base.OnPropertiesChanged();
        }

        private void TakeDate()
        {
            Picker.CustomFormat = DateFormat;
            SetValueFromEditor(Picker.Value);
        }
    }
}
