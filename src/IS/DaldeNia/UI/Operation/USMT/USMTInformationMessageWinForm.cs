/*
 * Shows one USMT information message read only and lets the user print it on a blank. The
 * constructor lays out the controls. CreateEditViewModel is called by the base form: it rejects a
 * missing message, makes the view model, fills the header and text from its Model and hands it to
 * the standard buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;

namespace IS.DaldeNia.UI.Operation.USMT
{
    /// <summary>
    /// The card of a USMT information message: its type, date, object and text, with print on a blank.
    /// </summary>
    public class USMTInformationMessageWinForm : AbstractEditWinForm<USMTInformationMessage>
    {
        private readonly Label _header = new Label();
        private readonly TextBox _text = new TextBox();
        private readonly Button _print = new Button();
        private readonly EditFormButtonsControl _buttons = new EditFormButtonsControl();
        private USMTInformationMessageViewModel _messageViewModel;

        public USMTInformationMessageWinForm()
        {
            Text = "Информационное сообщение";
            ClientSize = new Size(560, 380);
            _header.Dock = DockStyle.Top;
            _header.Height = 48;
            _text.Dock = DockStyle.Fill;
            _text.Multiline = true;
            _text.ReadOnly = true;
            _text.ScrollBars = ScrollBars.Both;
            _print.Text = "Печать на бланке";
            _print.Dock = DockStyle.Top;
            // _messageViewModel is read at click time; it is set only in CreateEditViewModel.
            _print.Click += (sender, e) => _messageViewModel.PrintUSMTInformationMessageCommand.Execute(null);
            _buttons.Dock = DockStyle.Bottom;
            // Added fill-first: the last added is docked first, so the buttons take the bottom,
            // the header the top, the print button sits under the header and the text fills the
            // rest.
            Controls.Add(_text);
            Controls.Add(_print);
            Controls.Add(_header);
            Controls.Add(_buttons);
        }

        protected override IAbstractEditViewModel<USMTInformationMessage> CreateEditViewModel(ExecuteType executeType, USMTInformationMessage item, object[] properties)
        {
            if (item == null)
            {
                throw new Exception("информационное сообщение не найдено.");
            }
            _messageViewModel = new USMTInformationMessageViewModel(executeType, item, this);
            USMTInformationMessage message = _messageViewModel.Model;
            // With no CreatedOn the header shows a dash instead of the date.
            _header.Text = "Сообщение " + message.MessageType + " от "
                           + (message.CreatedOn.HasValue ? message.CreatedOn.Value.ToString("dd.MM.yyyy HH:mm") : "—")
                           + Environment.NewLine + "Объект: " + message.USMTObject_Id;
            // A null or empty Text falls back to the message's ResultXml.
            _text.Text = string.IsNullOrEmpty(message.Text) ? message.ResultXml : message.Text;
            _buttons.ViewModel = _messageViewModel;
            return _messageViewModel;
        }
    }
}
