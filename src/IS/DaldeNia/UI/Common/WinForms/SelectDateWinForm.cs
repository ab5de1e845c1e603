using System;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using System.Windows;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>
    /// Dialog asking for a period: the start and end dates (today by default). On OK it checks the period and hands
    /// the dates back through <see cref="GetDateFromMethod"/> and <see cref="GetDateToMethod"/>; with the check
    /// "без начальной даты" ticked the period has no start and <see cref="GetDateFromMethod"/> is not called.
    /// </summary>
    public class SelectDateWinForm : AbstractWinForm
    {
        private readonly DateEdit _dateFrom = new DateEdit { Location = new Point(110, 12), Size = new Size(130, 20) };
        private readonly DateEdit _dateTo = new DateEdit { Location = new Point(110, 40), Size = new Size(130, 20) };
        private readonly CheckBox _withoutStart = new CheckBox { Text = "Без начальной даты", Location = new Point(12, 68), AutoSize = true };

        public SelectDateWinForm()
        {
            Text = "Выбор периода";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(260, 130);
            _dateFrom.EditValue = DateTime.Today;
            _dateTo.EditValue = DateTime.Today;
            _withoutStart.CheckedChanged += (sender, e) => _dateFrom.Enabled = !_withoutStart.Checked;

            var ok = new Button { Text = "ОК", Location = new Point(84, 96), Size = new Size(75, 23) };
            var cancel = new Button { Text = "Отмена", Location = new Point(165, 96), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            ok.Click += (sender, e) => Accept();
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Дата начала", Location = new Point(12, 15), AutoSize = true }, _dateFrom,
                new Label { Text = "Дата окончания", Location = new Point(12, 43), AutoSize = true }, _dateTo,
                _withoutStart, ok, cancel
            });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>Whether the check "без начальной даты" is offered.</summary>
        public bool IsVisibleChecked
        {
            get { return _withoutStart.Visible; }
            set { _withoutStart.Visible = value; }
        }

        public DateTime DateFrom
        {
            get { return (DateTime)_dateFrom.EditValue; }
        }

        public DateTime DateTo
        {
            get { return (DateTime)_dateTo.EditValue; }
        }

        /// <summary>Called on OK when the period has a start, to take <see cref="DateFrom"/>.</summary>
        public Action GetDateFromMethod { get; set; }

        /// <summary>Called on OK to take <see cref="DateTo"/>.</summary>
        public Action GetDateToMethod { get; set; }

        private void Accept()
        {
            bool withStart = !(_withoutStart.Visible && _withoutStart.Checked);
            if (!(_dateTo.EditValue is DateTime) || (withStart && !(_dateFrom.EditValue is DateTime)))
            {
                ShowMessage("Укажите даты периода.", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if (withStart && DateTo < DateFrom)
            {
                ShowMessage("Дата окончания периода раньше даты начала.", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if (withStart)
            {
                GetDateFromMethod?.Invoke();
            }
            GetDateToMethod?.Invoke();
            DialogResult = DialogResult.OK;
        }
    }
}
