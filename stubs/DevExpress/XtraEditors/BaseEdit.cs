// Stand-in for DevExpress DevExpress.XtraEditors.BaseEdit (commercial, not served): the base of the editors. It hosts
// a System.Windows.Forms control that shows and takes the value, and holds the value as EditValue: EditValueChanging
// (cancellable) and EditValueChanged follow every change, by code or by the user, so a Binding("EditValue", ...)
// works both ways (a cleared value is written back as null). Keys and text changes of the hosted control are raised as
// this editor's own events.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    [DefaultBindingProperty("EditValue")]
    public abstract class BaseEdit : Control, ISupportInitialize
    {
        private object _editValue;
        private bool _showing;
        private bool _fromEditor;

        protected BaseEdit()
        {
            Properties = CreateProperties();
            Properties.Changed = ApplyProperties;
            Editor = CreateEditor();
            Editor.Dock = DockStyle.Fill;
            Editor.KeyDown += (sender, e) => OnKeyDown(e);
            Editor.KeyUp += (sender, e) => OnKeyUp(e);
            Editor.KeyPress += (sender, e) => OnKeyPress(e);
            Editor.TextChanged += (sender, e) =>
            {
                OnTextChanged(e);
                OnEditorTextChanged();
            };
            Controls.Add(Editor);
            DataBindings.CollectionChanged += (sender, e) =>
            {
                if (e.Element is Binding binding && binding.DataSourceNullValue is DBNull)
                {
                    binding.DataSourceNullValue = null;
                }
            };
        }

        public RepositoryItem Properties { get; }

        /// <summary>The hosted control that shows the value.</summary>
        protected Control Editor { get; }

        public object MenuManager { get; set; }

        public object StyleController { get; set; }

        [Bindable(true)]
        public virtual object EditValue
        {
            get { return _editValue; }
            set
            {
                if (value is DBNull)
                {
                    value = null;
                }
                if (Equals(_editValue, value))
                {
                    return;
                }
                var args = new ChangingEventArgs(_editValue, value);
                OnEditValueChanging(args);
                if (args.Cancel)
                {
                    ShowEditValue();
                    return;
                }
                _editValue = args.NewValue;
                if (!_fromEditor || !Equals(args.NewValue, value))
                {
                    ShowEditValue();
                }
                OnEditValueChanged(EventArgs.Empty);
            }
        }

        public override string Text
        {
            get { return Editor != null ? Editor.Text : base.Text; }
            set
            {
                if (Editor != null)
                {
                    Editor.Text = value;
                }
                else
                {
                    base.Text = value;
                }
            }
        }

        protected override Size DefaultSize
        {
            get { return new Size(100, 20); }
        }

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        public virtual void BeginInit()
        {
            Properties.BeginInit();
        }

        public virtual void EndInit()
        {
            Properties.EndInit();
        }

        protected abstract RepositoryItem CreateProperties();

        protected abstract Control CreateEditor();

        /// <summary>Puts a value into the hosted control.</summary>
        protected abstract void ShowValue(object value);

        /// <summary>Applies Properties to the hosted control (what it does there is not taken as user input).</summary>
        protected virtual void OnPropertiesChanged()
        {
        }

        /// <summary>Called when the hosted control's text changes.</summary>
        protected virtual void OnEditorTextChanged()
        {
        }

        /// <summary>Takes a value the user entered in the hosted control.</summary>
        protected void SetValueFromEditor(object value)
        {
            if (_showing)
            {
                return;
            }
            _fromEditor = true;
            try
            {
                EditValue = value;
            }
            finally
            {
                _fromEditor = false;
            }
        }

        /// <summary>Shows EditValue in the hosted control without taking it back as a user entry.</summary>
        protected void ShowEditValue()
        {
            if (_showing)
            {
                return;
            }
            _showing = true;
            try
            {
                ShowValue(_editValue);
            }
            finally
            {
                _showing = false;
            }
        }

        private void ApplyProperties()
        {
            _showing = true;
            try
            {
                OnPropertiesChanged();
            }
            finally
            {
                _showing = false;
            }
            ShowEditValue();
        }

        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(this, e);
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EditValueChanged?.Invoke(this, e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Editor.Focus();
        }
    }
}
