using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    /// <summary>
    /// An edit form laid out as columns of captioned editors bound to the fields of the view model's record, with OK
    /// and Cancel below. Subclasses make the view model and add the editors in <see cref="AddEditors"/>.
    /// </summary>
    public abstract class FieldsEditWinForm<T> : AbstractEditWinForm<T>
        where T : DomainObject
    {
        private const int RowHeight = 26;
        private const int LabelWidth = 130;
        private const int EditorWidth = 230;
        private readonly BindingSource _modelBindingSource = new BindingSource();
        private readonly EditFormButtonsControl _buttons = new EditFormButtonsControl();
        private int _column;
        private int _row;
        private int _rows;
        private bool _readOnly;

        protected FieldsEditWinForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            _buttons.Dock = DockStyle.Bottom;
            Controls.Add(_buttons);
        }

        /// <summary>Makes the view model of the record.</summary>
        protected abstract IAbstractEditViewModel<T> CreateViewModel(ExecuteType executeType, T item, object[] properties);

        /// <summary>Adds the editors of the record's fields.</summary>
        protected abstract void AddEditors(IAbstractEditViewModel<T> viewModel);

        protected override IAbstractEditViewModel<T> CreateEditViewModel(ExecuteType executeType, T item, object[] properties)
        {
            IAbstractEditViewModel<T> viewModel = CreateViewModel(executeType, item, properties);
            _modelBindingSource.DataSource = viewModel.Model;
            _readOnly = viewModel.IsReadOnly;
            AddEditors(viewModel);
            _buttons.ViewModel = viewModel;
            ClientSize = new Size((_column + 1) * (LabelWidth + EditorWidth + 20) + 10, _rows * RowHeight + 20 + _buttons.Height);
            return viewModel;
        }

        /// <summary>Starts the next column of editors.</summary>
        protected void NextColumn()
        {
            _column++;
            _row = 0;
        }

        protected TextEdit AddText(string caption, string member)
        {
            return Add(caption, new TextEdit(), member);
        }

        /// <summary>
        /// A number typed as text; text that is not a number leaves the field empty (the record's check then tells
        /// the user), as Mono's binding would otherwise throw on it.
        /// </summary>
        protected TextEdit AddNumber(string caption, string member)
        {
            TextEdit editor = AddText(caption, member);
            editor.DataBindings[0].Parse += (sender, e) =>
            {
                decimal value;
                e.Value = decimal.TryParse(Convert.ToString(e.Value), NumberStyles.Number, CultureInfo.CurrentCulture, out value)
                    ? (object)value : null;
            };
            return editor;
        }

        protected DateEdit AddDate(string caption, string member)
        {
            return Add(caption, new DateEdit(), member);
        }

        /// <summary>A choice from a list by its DisplayMember, bound to the field by its ValueMember.</summary>
        protected LookUpEdit AddLookUp(string caption, string member, object list, string displayMember, string valueMember)
        {
            var editor = new LookUpEdit();
            editor.Properties.DataSource = list;
            editor.Properties.DisplayMember = displayMember;
            editor.Properties.ValueMember = valueMember;
            return Add(caption, editor, member);
        }

        private TEdit Add<TEdit>(string caption, TEdit editor, string member)
            where TEdit : BaseEdit
        {
            int x = 10 + _column * (LabelWidth + EditorWidth + 20);
            int y = 12 + _row * RowHeight;
            Controls.Add(new LabelControl { Text = caption, Location = new Point(x, y + 3), Size = new Size(LabelWidth - 5, 16) });
            editor.Location = new Point(x + LabelWidth, y);
            editor.Size = new Size(EditorWidth, 20);
            editor.TabIndex = _column * 100 + _row;
            editor.Properties.ReadOnly = _readOnly;
            editor.DataBindings.Add(new Binding("EditValue", _modelBindingSource, member, true, DataSourceUpdateMode.OnPropertyChanged));
            Controls.Add(editor);
            _row++;
            _rows = Math.Max(_rows, _row);
            return editor;
        }
    }
}
