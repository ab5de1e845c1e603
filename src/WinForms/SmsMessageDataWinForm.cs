/*
 * Lists SMS messages through SmsMessageDataViewModel. CreateDataViewModel makes the view model,
 * copies its start and end dates into the two date editors and binds the grid. The search button
 * writes the editors back, widening the end to the last moment of its day, and runs the view
 * model's FindCommand. EditForm supplies the read-only card.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// The SMS messages of a period; a double click opens a message's card.
    /// </summary>
    public class SmsMessageDataWinForm : AbstractDataWinForm<SmsMessageView>
    {
        private SmsMessageDataViewModel _messageViewModel;
        private PanelControl pnlFilter;
        private CurrentDateEdit deStart;
        private CurrentDateEdit deEnd;
        private SimpleButton btnFind;
        private DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;

        public SmsMessageDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>The card of a message (a new one each time).</summary>
        public override IExecutableForm<SmsMessageView> EditForm
        {
            get { return new SmsMessageEditWinForm(); }
        }

        protected override IAbstractDataViewModel<SmsMessageView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _messageViewModel = new SmsMessageDataViewModel(this);
            deStart.EditValue = _messageViewModel.StartDate;
            // EndDate is read with .Value, so the view model has to start with an end date; .Date
            // drops the time part so the editor holds a whole day.
            deEnd.EditValue = _messageViewModel.EndDate.Value.Date;
            gcData.ViewModel = _messageViewModel;
            return _messageViewModel;
        }

        /// <summary>Lists the messages from the start of the first day to the end of the last (an empty date does not limit).</summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            // An empty start editor passes null to the view model.
            _messageViewModel.StartDate = (DateTime?)deStart.EditValue;
            // For an end day D this gives D plus one day minus one tick, i.e. D at
            // 23:59:59.9999999, so a message sent late on D still falls in range; an empty editor
            // gives null.
            _messageViewModel.EndDate = deEnd.EditValue == null ? (DateTime?)null : ((DateTime)deEnd.EditValue).Date.AddDays(1).AddTicks(-1);
            _messageViewModel.FindCommand.Execute(null);
        }

        private void InitializeComponent()
        {
            pnlFilter = new PanelControl { Dock = DockStyle.Top, Height = 36 };
            deStart = new CurrentDateEdit { Location = new Point(30, 8), Size = new Size(100, 20) };
            deEnd = new CurrentDateEdit { Location = new Point(160, 8), Size = new Size(100, 20) };
            btnFind = new SimpleButton { Text = "Найти", Location = new Point(270, 6), Size = new Size(75, 23) };
            btnFind.Click += btnFind_Click;
            pnlFilter.Controls.AddRange(new Control[]
            {
                new LabelControl { Text = "С", Location = new Point(12, 11) }, deStart,
                new LabelControl { Text = "по", Location = new Point(138, 11) }, deEnd, btnFind
            });

            gcData = new DataGridControl { Dock = DockStyle.Fill, Name = "gcData" };
            gvData = new IS.DaldeNia.UI.Common.WinControls.DataGridView { GridControl = gcData, Name = "gvData" };
            gvData.OptionsBehavior.Editable = false;
            gvData.OptionsView.ShowGroupPanel = false;
            gvData.Columns.AddRange(new[]
            {
                new GridColumn { Caption = "Дата", FieldName = "MessageDate", Name = "colMessageDate", Visible = true, VisibleIndex = 0, Width = 120 },
                new GridColumn { Caption = "Получатель", FieldName = "PersonName", Name = "colPersonName", Visible = true, VisibleIndex = 1, Width = 200 },
                new GridColumn { Caption = "Телефон", FieldName = "PhoneNumber", Name = "colPhoneNumber", Visible = true, VisibleIndex = 2, Width = 110 },
                new GridColumn { Caption = "Текст", FieldName = "MessageText", Name = "colMessageText", Visible = true, VisibleIndex = 3, Width = 320 },
                new GridColumn { Caption = "Статус", FieldName = "Status", Name = "colStatus", Visible = true, VisibleIndex = 4, Width = 100 }
            });
            gcData.MainView = gvData;
            gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvData });

            ClientSize = new Size(900, 500);
            Controls.Add(gcData);
            Controls.Add(pnlFilter);
            Name = "SmsMessageDataWinForm";
            Text = "SMS-сообщения";
        }
    }
}
