/*
 * Shows one SMS message in read-only editors. InitializeComponent builds a label and an editor per
 * field through AddField, each bound to modelBindingSource, which at first knows only the
 * SmsMessageView type. CreateEditViewModel then points that source at the view model's Model,
 * which fills the editors, and hands the view model to the buttons control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// The card of an SMS message, read only.
    /// </summary>
    public class SmsMessageEditWinForm : AbstractEditWinForm<SmsMessageView>
    {
        private BindingSource modelBindingSource;
        private MemoEdit meMessageText;
        private EditFormButtonsControl editFormButtonsControl1;

        public SmsMessageEditWinForm()
        {
            InitializeComponent();
        }

        protected override IAbstractEditViewModel<SmsMessageView> CreateEditViewModel(ExecuteType executeType, SmsMessageView item, object[] properties)
        {
            var viewModel = new SmsMessageEditViewModel(executeType, item, this);
            // The bindings were made against the type in InitializeComponent; swapping in the
            // Model here is what puts the message's values into the editors.
            modelBindingSource.DataSource = viewModel.Model;
            editFormButtonsControl1.ViewModel = viewModel;
            return viewModel;
        }


        /// <summary>
        /// Every field is made read-only here, whatever the execute type. The label sits 3 pixels
        /// lower than the editor so that their texts line up. For example, the text memo at top 116
        /// with height 120 ends at 236, within the 290-pixel client area above the docked buttons.
        /// </summary>
        private void AddField(string caption, string field, int top, TextEdit edit, int height = 20)
        {
            edit.Location = new Point(110, top);
            edit.Size = new Size(460, height);
            edit.Properties.ReadOnly = true;
            edit.DataBindings.Add(new Binding("EditValue", modelBindingSource, field, true));
            Controls.Add(new LabelControl { Text = caption, Location = new Point(12, top + 3) });
            Controls.Add(edit);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            modelBindingSource = new BindingSource(components) { DataSource = typeof(SmsMessageView) };
            AddField("Дата", "MessageDate", 12, new TextEdit());
            AddField("Получатель", "PersonName", 38, new TextEdit());
            AddField("Телефон", "PhoneNumber", 64, new TextEdit());
            AddField("Статус", "Status", 90, new TextEdit());
            meMessageText = new MemoEdit();
            AddField("Текст", "MessageText", 116, meMessageText, 120);
            editFormButtonsControl1 = new EditFormButtonsControl { Dock = DockStyle.Bottom, Name = "editFormButtonsControl1" };

            ClientSize = new Size(584, 290);
            Controls.Add(editFormButtonsControl1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SmsMessageEditWinForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "SMS-сообщение";
        }
    }
}
