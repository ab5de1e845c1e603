/*
 * Lists the inspector's notifications through RegisterNotificationViewModel. The constructor
 * builds the controls and sets the default search range. CreateDataViewModel then makes the view
 * model, binds the grid and toolbar to it, and subscribes to its list changes so that the unread
 * label and the main window's icon follow the data. After that, the search button copies the dates
 * into the view model, the two read buttons call its read methods, and the row style colours each
 * row from its sent and read flags.
 */
using System;
using System.Drawing;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.Views;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// The notification register of the signed-in inspector: the notifications received and sent, coloured as the
    /// toolbar's legend says, ticks to mark several read at once, the search by dates and the unread count (shown
    /// on the main window's notification icon too).
    /// </summary>
    public class RegisterNotificationWinForm : AbstractDataWinForm<NotificationView>, IRegisterNotificationDataView
    {
        /// <summary>
        /// Set only in CreateDataViewModel; the button handlers and ShowUnreadCount all use it, so
        /// they rely on that call having run first.
        /// </summary>
        private RegisterNotificationViewModel _registerViewModel;
        private DataBarManager bmData;
        private Bar bar1;
        private BarDockControl barDockControlTop;
        private PanelControl pnlFilter;
        private CurrentDateEdit deStart;
        private CurrentDateEdit deEnd;
        private SimpleButton btnFind;
        private SimpleButton btnReadSelection;
        private SimpleButton btnReadAll;
        private LabelControl lcUnread;
        private DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;

        public RegisterNotificationWinForm()
        {
            InitializeComponent();
            // The default search covers the last month up to today; CreateDataViewModel does not
            // touch these editors, so the values stay until the user changes them.
            deStart.EditValue = DateTime.Today.AddMonths(-1);
            deEnd.EditValue = DateTime.Today;
        }

        /// <summary>The form a notification is shown in (a new one each time).</summary>
        IExecutableForm<Notification> IDataView<Notification>.EditForm
        {
            // Implemented explicitly, so it is reached only through an IDataView<Notification>
            // reference, while AddNotificationEditForm is public.
            get { return new NotificationEditWinForm(); }
        }

        /// <summary>The form a notification is sent from (a new one each time).</summary>
        public IExecutableForm<Notification> AddNotificationEditForm
        {
            get { return new NotificationEditWinForm(); }
        }

        /// <summary>Shows the rows again after their ticks changed.</summary>
        public void UpdateGrid()
        {
            gvData.RefreshData();
        }

        protected override IAbstractDataViewModel<NotificationView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _registerViewModel = new RegisterNotificationViewModel(this);
            // From here on, every change the view model's collection reports, such as a new search
            // result, recounts the unread rows and updates the icon.
            _registerViewModel.DataCollection.ListCollectionChanged += ShowUnreadCount;
            gcData.ViewModel = _registerViewModel;
            bmData.ViewModel = _registerViewModel;
            return _registerViewModel;
        }

        private void ShowUnreadCount()
        {
            lcUnread.Text = "Непрочитанных: " + _registerViewModel.CheckingUnreadNotification();
            // The same change also passes BarNotification to the main window, so the label and the
            // notification icon are set in one place.
            MdiManager.NotificationIcon(_registerViewModel.BarNotification);
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // Both dates are required because the casts below would throw on an empty editor; the
            // search stops with a warning instead.
            if (deStart.EditValue == null || deEnd.EditValue == null)
            {
                ShowMessage("Укажите обе даты поиска.", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // The dates go to the view model as the editors hold them, with no widening of the end
            // day as in the SMS list.
            _registerViewModel.StartDate = (DateTime)deStart.EditValue;
            _registerViewModel.EndDate = (DateTime)deEnd.EditValue;
            _registerViewModel.FindNotificationByDate();
        }

        private void gvData_RowStyle(object sender, RowStyleEventArgs e)
        {
            var row = gvData.GetRow(e.RowHandle) as NotificationView;
            if (row != null)
            {
                // A sent row is light blue even when unread. A received row is light green once
                // read, else indian red.
                e.Appearance.BackColor = row.IsSent == true ? Color.LightBlue : row.IsRead ? Color.LightGreen : Color.IndianRed;
            }
        }

        /// <summary>
        /// Only the tick column is left editable, so ticks are the only input the grid takes. The
        /// grid is added first because WinForms docks the last-added control first: the bar goes at
        /// the very top, the filter panel under it, and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            bmData = new DataBarManager(components);
            bar1 = new Bar { BarName = "Tools", Text = "Tools", DockStyle = BarDockStyle.Top };
            barDockControlTop = new BarDockControl { Dock = DockStyle.Top };
            bmData.Bars.AddRange(new[] { bar1 });
            bmData.DockControls.Add(barDockControlTop);
            bmData.Form = this;

            pnlFilter = new PanelControl { Dock = DockStyle.Top, Height = 36 };
            deStart = new CurrentDateEdit { Location = new Point(30, 8), Size = new Size(100, 20) };
            deEnd = new CurrentDateEdit { Location = new Point(160, 8), Size = new Size(100, 20) };
            btnFind = new SimpleButton { Text = "Найти", Location = new Point(270, 6), Size = new Size(75, 23) };
            btnReadSelection = new SimpleButton { Text = "Отметить как прочитанные", Location = new Point(370, 6), Size = new Size(170, 23) };
            btnReadAll = new SimpleButton { Text = "Прочитать все", Location = new Point(545, 6), Size = new Size(100, 23) };
            lcUnread = new LabelControl { Location = new Point(660, 11) };
            btnFind.Click += btnFind_Click;
            btnReadSelection.Click += (sender, e) => _registerViewModel.ReadSelectionNotification();
            btnReadAll.Click += (sender, e) => _registerViewModel.ReadAllNotifications();
            pnlFilter.Controls.AddRange(new Control[]
            {
                new LabelControl { Text = "С", Location = new Point(12, 11) }, deStart,
                new LabelControl { Text = "по", Location = new Point(138, 11) }, deEnd,
                btnFind, btnReadSelection, btnReadAll, lcUnread
            });

            gcData = new DataGridControl { Dock = DockStyle.Fill, Name = "gcData" };
            gvData = new IS.DaldeNia.UI.Common.WinControls.DataGridView { GridControl = gcData, Name = "gvData" };
            gvData.OptionsView.ShowGroupPanel = false;
            gvData.OptionsView.ColumnAutoWidth = true;
            gvData.Columns.AddRange(new[]
            {
                new GridColumn { Caption = "Отм.", FieldName = "IsSelection", Name = "colIsSelection", Visible = true, VisibleIndex = 0, Width = 40 },
                new GridColumn { Caption = "Дата", FieldName = "NotificationDate", Name = "colNotificationDate", Visible = true, VisibleIndex = 1, Width = 110 },
                new GridColumn { Caption = "Тип", FieldName = "NotificationTypeName", Name = "colNotificationTypeName", Visible = true, VisibleIndex = 2, Width = 100 },
                new GridColumn { Caption = "Текст", FieldName = "Text", Name = "colText", Visible = true, VisibleIndex = 3, Width = 400 },
                new GridColumn { Caption = "От кого", FieldName = "FromInspectorName", Name = "colFromInspectorName", Visible = true, VisibleIndex = 4, Width = 120 },
                new GridColumn { Caption = "Кому", FieldName = "Addressee", Name = "colAddressee", Visible = true, VisibleIndex = 5, Width = 120 }
            });
            foreach (GridColumn column in gvData.Columns)
            {
                column.OptionsColumn.AllowEdit = column.FieldName == "IsSelection";
            }
            gvData.RowStyle += gvData_RowStyle;
            gcData.MainView = gvData;
            gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvData });

            ClientSize = new Size(1000, 500);
            Controls.Add(gcData);
            Controls.Add(pnlFilter);
            Controls.Add(barDockControlTop);
            Name = "RegisterNotificationWinForm";
            Text = "Уведомления";
        }
    }
}
