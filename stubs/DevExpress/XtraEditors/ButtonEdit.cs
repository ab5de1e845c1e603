// Stand-in for DevExpress DevExpress.XtraEditors.ButtonEdit (commercial, not served): a text editor with the buttons of
// Properties.Buttons at its right; pressing one raises ButtonClick. Editors whose hosted control has its own drop-down
// arrow show no separate Combo button.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Each Properties change disposes the old buttons. It then docks one new WinForms Button at
    /// the right for each visible editor button, and clicking any of them raises ButtonClick.
    /// </summary>
    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> _buttons = new List<Button>();

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>Whether the hosted control opens its list itself (then Combo buttons are not drawn).</summary>
        protected virtual bool HasOwnDropDown
        {
            get { return false; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemButtonEdit();
        }

        protected virtual void OnButtonClick(ButtonPressedEventArgs e)
        {
            ButtonClick?.Invoke(this, e);
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            foreach (var button in _buttons)
            {
                Controls.Remove(button);
                button.Dispose();
            }
            _buttons.Clear();
            foreach (var editorButton in Properties.Buttons)
            {
                if (!editorButton.Visible || (editorButton.Kind == ButtonPredefines.Combo && HasOwnDropDown))
                {
                    continue;
                }
                // A button with no caption and no image shows short text from DefaultCaption where
                // the library draws a glyph. A width of zero means measured text plus 10 pixels,
                // and never less than 20.
                var text = !string.IsNullOrEmpty(editorButton.Caption) || editorButton.Image != null ? editorButton.Caption : DefaultCaption(editorButton.Kind);
                var button = new Button
                {
                    Text = text,
                    Image = editorButton.Image,
                    Enabled = editorButton.Enabled,
                    Dock = DockStyle.Right,
                    TabStop = false,
                    Width = editorButton.Width > 0 ? editorButton.Width : Math.Max(20, TextRenderer.MeasureText(text ?? string.Empty, Font).Width + 10)
                };
                button.Click += (sender, e) => OnButtonClick(new ButtonPressedEventArgs(editorButton));
                _buttons.Add(button);
                Controls.Add(button);
            }
            if (Editor is TextBoxBase textBox && Properties.TextEditStyle != TextEditStyles.Standard)
            {
                textBox.ReadOnly = true;
            }
        }

        private static string DefaultCaption(ButtonPredefines kind)
        {
            switch (kind)
            {
                case ButtonPredefines.Combo:
                    return "v";
                case ButtonPredefines.Delete:
                case ButtonPredefines.Close:
                    return "X";
                default:
                    return "...";
            }
        }
    }
}
