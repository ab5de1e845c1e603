// Stand-in for DevExpress DevExpress.XtraEditors.DateEdit (commercial, not served): a date editor. EditValue is the
// DateTime shown as dd.MM.yyyy, or null, shown blank. A date typed in full (dd.MM.yyyy or ddMMyyyy) or picked in the
// calendar its button opens becomes the EditValue; clearing the text clears it unless AllowNullInput is False.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class DateEdit : ButtonEdit
    {
        private const string DateFormat = "dd.MM.yyyy";

        private readonly Button _calendarButton = new Button { Width = 18, Dock = DockStyle.Right, TabStop = false };
        private ToolStripDropDown _popup;
        private MonthCalendar _calendar;

        public DateEdit()
        {
            _calendarButton.Click += (sender, e) => ShowCalendar();
            _calendarButton.Paint += (sender, e) => ControlPaint.DrawComboButton(e.Graphics, _calendarButton.ClientRectangle,
                _calendarButton.Enabled ? ButtonState.Normal : ButtonState.Inactive);
            Controls.Add(_calendarButton);
        }

        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        protected override bool HasOwnDropDown
        {
            get { return true; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemDateEdit();
        }

        /// <summary>Takes the text as the value once it is a whole date (or empty).</summary>
        protected override void OnEditorTextChanged()
        {
            DateTime date;
            if (string.IsNullOrWhiteSpace(Editor.Text) && Properties.AllowNullInput != DefaultBoolean.False)
            {
                SetValueFromEditor(null);
            }
            else if (DateTime.TryParseExact(Editor.Text.Trim(), new[] { "d.M.yyyy", "ddMMyyyy" }, CultureInfo.InvariantCulture,
                DateTimeStyles.None, out date) && date >= Properties.MinValue)
            {
                SetValueFromEditor(date);
            }
        }

        protected override void ShowValue(object value)
        {
            Editor.Text = value is DateTime date ? date.ToString(DateFormat, CultureInfo.InvariantCulture) : string.Empty;
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            _calendarButton.Enabled = !Properties.ReadOnly;
        }

        /// <summary>A text left unfinished gives way to the value.</summary>
        protected override void OnLeave(EventArgs e)
        {
            ShowEditValue();
            base.OnLeave(e);
        }

        private void ShowCalendar()
        {
            if (_popup == null)
            {
                _calendar = new MonthCalendar { MaxSelectionCount = 1 };
                _popup = new ToolStripDropDown { Padding = Padding.Empty };
                _popup.Items.Add(new ToolStripControlHost(_calendar) { Padding = Padding.Empty });
                _calendar.DateSelected += (sender, e) =>
                {
                    _popup.Close();
                    EditValue = e.Start.Date;
                };
            }
            _calendar.MinDate = Properties.MinValue > DateTimePicker.MinimumDateTime ? Properties.MinValue : DateTimePicker.MinimumDateTime;
            if (EditValue is DateTime date && date >= _calendar.MinDate)
            {
                _calendar.SetDate(date);
            }
            _popup.Show(this, 0, Height);
        }
    }
}
