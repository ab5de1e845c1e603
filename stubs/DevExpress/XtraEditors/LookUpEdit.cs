// Stand-in for DevExpress DevExpress.XtraEditors.LookUpEdit (commercial, not served): picks a row of
// Properties.DataSource in a hosted ComboBox that shows each row's DisplayMember. EditValue is the row's ValueMember
// (the row itself when there is none); the list follows changes of the data source; Delete clears the value unless
// AllowNullInput is False.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class LookUpEdit : ButtonEdit
    {
        private readonly DataSourceAdapter _data;
        private List<object> _rows = new List<object>();

        public LookUpEdit()
        {
            _data = new DataSourceAdapter(FillRows, FillRows, null);
            Combo.DropDownStyle = ComboBoxStyle.DropDownList;
            Combo.SelectedIndexChanged += (sender, e) =>
            {
                if (Combo.SelectedIndex >= 0 && Combo.SelectedIndex < _rows.Count)
                {
                    SetValueFromEditor(ValueOf(_rows[Combo.SelectedIndex]));
                }
            };
            Combo.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Delete && Properties.AllowNullInput != DefaultBoolean.False && !Properties.ReadOnly)
                {
                    EditValue = null;
                }
            };
        }

        public new RepositoryItemLookUpEdit Properties
        {
            get { return (RepositoryItemLookUpEdit)base.Properties; }
        }

        protected override bool HasOwnDropDown
        {
            get { return true; }
        }

        private ComboBox Combo
        {
            get { return (ComboBox)Editor; }
        }

        /// <summary>The data source row whose value is EditValue, or null.</summary>
        public object GetSelectedDataRow()
        {
            return EditValue == null ? null : _rows.FirstOrDefault(row => DataSourceAdapter.ValuesEqual(ValueOf(row), EditValue));
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemLookUpEdit();
        }

        protected override Control CreateEditor()
        {
            return new ComboBox();
        }

        protected override void OnEditorTextChanged()
        {
        }

        protected override void ShowValue(object value)
        {
            int index = value == null ? -1 : _rows.FindIndex(row => DataSourceAdapter.ValuesEqual(ValueOf(row), value));
            if (Combo.SelectedIndex != index)
            {
                Combo.SelectedIndex = index;
            }
        }

        protected override void OnPropertiesChanged()
        {
            if (!ReferenceEquals(_data.Source, Properties.DataSource))
            {
                _data.Source = Properties.DataSource;
            }
            // ReadOnly disables the combo here, greying it out; DevExpress keeps a read-only
            // editor enabled and only blocks edits.
            Combo.Enabled = !Properties.ReadOnly;
            FillRows();
            base.OnPropertiesChanged();
        }

        private void FillRows()
        {
            _rows = _data.GetRows();
            Combo.BeginUpdate();
            Combo.Items.Clear();
            // Each row shows as one line of text, not as the column grid with headers of the
            // DevExpress drop-down; Columns only pick that text when DisplayMember is empty.
            Combo.Items.AddRange(_rows.Select(DisplayTextOf).ToArray());
            Combo.EndUpdate();
            ShowEditValue();
        }

        private object ValueOf(object row)
        {
            return string.IsNullOrEmpty(Properties.ValueMember) ? row : DataSourceAdapter.GetValue(row, Properties.ValueMember);
        }

        private object DisplayTextOf(object row)
        {
            var member = !string.IsNullOrEmpty(Properties.DisplayMember)
                ? Properties.DisplayMember
                : Properties.Columns.Where(column => column.Visible).Select(column => column.FieldName).FirstOrDefault();
            var value = string.IsNullOrEmpty(member) ? row : DataSourceAdapter.GetValue(row, member);
            return System.Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;
        }
    }
}
