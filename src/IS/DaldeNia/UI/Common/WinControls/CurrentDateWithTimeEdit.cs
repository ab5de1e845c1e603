using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// An editor of a date with its time. <see cref="EditValueWithTime"/> is the value (null when the
    /// check box is cleared); <see cref="EditValueWithTimeChanged"/> lets a binding follow it.
    /// </summary>
    public class CurrentDateWithTimeEdit : UserControl
    {
        private readonly DateTimePicker _picker = new DateTimePicker
        {
            Format = DateTimePickerFormat.Custom,
            CustomFormat = "dd.MM.yyyy HH:mm",
            ShowCheckBox = true,
            Checked = false,
            Dock = DockStyle.Fill
        };

        private DateTime? _value;
        private bool _showing;

        public CurrentDateWithTimeEdit()
        {
            Controls.Add(_picker);
            Height = _picker.Height;
            _picker.ValueChanged += (sender, e) => ReadPicker();
            // Mono's picker raises no ValueChanged when its check box is ticked or cleared.
            _picker.MouseUp += (sender, e) => ReadPicker();
            _picker.KeyUp += (sender, e) => ReadPicker();
            // Mono's Binding writes its DataSourceNullValue (DBNull) for a cleared date, which a DateTime? refuses
            // (and the form then cannot be left); .NET writes null.
            DataBindings.CollectionChanged += (sender, e) =>
            {
                if (e.Element is Binding binding && binding.DataSourceNullValue is DBNull)
                {
                    binding.DataSourceNullValue = null;
                }
            };
        }

        public event EventHandler EditValueWithTimeChanged;

        [Bindable(true)]
        public DateTime? EditValueWithTime
        {
            get { return _value; }
            set
            {
                if (_value == value)
                {
                    return;
                }
                _value = value;
                _showing = true;
                try
                {
                    _picker.Checked = value.HasValue;
                    if (value.HasValue && value.Value >= _picker.MinDate && value.Value <= _picker.MaxDate)
                    {
                        _picker.Value = value.Value;
                    }
                }
                finally
                {
                    _showing = false;
                }
                EditValueWithTimeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void ReadPicker()
        {
            if (!_showing)
            {
                EditValueWithTime = _picker.Checked ? (DateTime?)_picker.Value : null;
            }
        }

        public bool ReadOnly
        {
            get { return !_picker.Enabled; }
            set { _picker.Enabled = !value; }
        }
    }
}
