/*
 * Read-only card of one GEPS message. CreateEditViewModel builds the view model with this form as
 * its view, points the binding source at its model so the six read-only fields show it, and hands
 * the view model to the buttons control. The button asks the view model for the SMEV query, and
 * ShowSmevQuestionForm is the view method that opens that query as a modal dialog.
 */
using System;
using System.Drawing;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.Views;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// The card of a portal (GEPS) message, read only, with the command that shows the SMEV query it went by.
    /// </summary>
    public class GEPSMessageEditWinForm : AbstractEditWinForm<GEPSMessageView>, IGEPSMessageEditView
    {
        private GEPSMessageEditViewModel _messageViewModel;
        private BindingSource modelBindingSource;
        private MemoEdit meMessageText;
        private SimpleButton btnSmevQuestion;
        private EditFormButtonsControl editFormButtonsControl1;

        public GEPSMessageEditWinForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the card of the SMEV query (the one the SMEV queries screen shows).
        /// </summary>
        public void ShowSmevQuestionForm(SMEVQuestion smev)
        {
            // The using block disposes the dialog after it closes, since ShowDialog leaves the
            // form undisposed.
            using (var form = new SMEV.SMEVQuestionWinForm(smev)) form.ShowDialog(this);
        }

        protected override IAbstractEditViewModel<GEPSMessageView> CreateEditViewModel(ExecuteType executeType, GEPSMessageView item, object[] properties)
        {
            _messageViewModel = new GEPSMessageEditViewModel(executeType, item, this);
            modelBindingSource.DataSource = _messageViewModel.Model;
            editFormButtonsControl1.ViewModel = _messageViewModel;
            return _messageViewModel;
        }

        private void btnSmevQuestion_Click(object sender, EventArgs e)
        {
            try
            {
                _messageViewModel.ShowSmevQuestion();
            }
            catch (ApplicationException ex)
            {
                // An ApplicationException from the view model is shown as a warning with its inner
                // exception's message on a second line; other exceptions go on up.
                ShowMessage(ex.Message + Environment.NewLine + ex.InnerException.Message, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }


        /// <summary>
        /// Places a read-only editor at the given top with its label to the left, bound through the
        /// binding source to the named property of the message with formatting enabled; the height
        /// is 20 unless given, as for the 150-high text memo.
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
            modelBindingSource = new BindingSource(components) { DataSource = typeof(GEPSMessageView) };
            AddField("Дата", "MessageDate", 12, new TextEdit());
            AddField("Получатель", "PersonName", 38, new TextEdit());
            AddField("Шаблон", "TemplateName", 64, new TextEdit());
            AddField("Тема", "Subject", 90, new TextEdit());
            AddField("Статус", "Status", 116, new TextEdit());
            meMessageText = new MemoEdit();
            AddField("Текст", "MessageText", 142, meMessageText, 150);
            btnSmevQuestion = new SimpleButton { Text = "Показать запрос СМЭВ", Location = new Point(110, 300), Size = new Size(160, 23) };
            btnSmevQuestion.Click += btnSmevQuestion_Click;
            editFormButtonsControl1 = new EditFormButtonsControl { Dock = DockStyle.Bottom, Name = "editFormButtonsControl1" };

            ClientSize = new Size(584, 370);
            Controls.Add(btnSmevQuestion);
            Controls.Add(editFormButtonsControl1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GEPSMessageEditWinForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Сообщение ГЕПС";
        }
    }
}
