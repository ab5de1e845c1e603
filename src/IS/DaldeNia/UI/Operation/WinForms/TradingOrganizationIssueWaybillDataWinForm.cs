/*
 * Lists the waybills of blanks in a grid that cannot be edited, with a toolbar above it. The
 * constructor builds the toolbar and grid in code. The base form calls CreateDataViewModel, which
 * makes the view model in View mode whatever mode it is asked for and hands it to both the grid
 * and the toolbar. EditForm supplies a fresh waybill form each time one is opened.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;
using DataGridView = IS.DaldeNia.UI.Common.WinControls.DataGridView;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// The list of all waybills of blanks issued to manufacturers and trading organisations, only to look at: Show (or a
    /// double click) opens the waybill read-only.
    /// </summary>
    public class TradingOrganizationIssueWaybillDataWinForm : AbstractDataWinForm<TradingOrganizationIssueWaybill>
    {
        private readonly DataBarManager _bmData;
        private readonly DataGridControl _gcData;

        public TradingOrganizationIssueWaybillDataWinForm()
        {
            // The bar manager is created inside this container, so the container has to exist
            // first.
            components = new System.ComponentModel.Container();
            _bmData = new DataBarManager(components);
            Bar bar = new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top, Text = "Tools" };
            BarDockControl barDockControlTop = new BarDockControl { Dock = DockStyle.Top, Size = new Size(800, 25) };
            _bmData.Bars.Add(bar);
            _bmData.DockControls.Add(barDockControlTop);
            _bmData.Form = this;
            DataGridView gvData = new DataGridView { Name = "gvData" };
            _gcData = new DataGridControl { Dock = DockStyle.Fill, MainView = gvData, Name = "gcData" };
            gvData.GridControl = _gcData;
            gvData.OptionsBehavior.Editable = false;
            gvData.OptionsView.ShowGroupPanel = false;
            // Alternating property name and column caption, giving five columns in this order.
            string[] fields = { "Number", "Номер", "DocumentDate", "Дата накладной", "ReceivingPerson", "Получатель", "OperationDate", "Дата операции", "Note", "Примечание" };
            gvData.AddColumns(fields);
            ClientSize = new Size(800, 500);
            Controls.Add(_gcData);
            Controls.Add(barDockControlTop);
            Text = "Накладные выдачи бланков";
        }

        /// <summary>The list's view model (made when the form is first shown).</summary>
        public TradingOrganizationIssueWaybillDataViewModel DataViewModel
        {
            // The cast relies on CreateDataViewModel returning this type.
            get { return (TradingOrganizationIssueWaybillDataViewModel)_viewModel; }
        }

        public override IExecutableForm<TradingOrganizationIssueWaybill> EditForm
        {
            // A new form on each read, so every opened waybill gets its own window.
            get { return new TradingOrganizationIssueWaybillEditWinForm(); }
        }

        /// <summary>Opens the list to look at (Show and Refresh), its grid on the view model's list of waybills.</summary>
        protected override IAbstractDataViewModel<TradingOrganizationIssueWaybill> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            // The requested executeType is ignored, so the list always opens in View mode;
            // properties are not used either.
            var viewModel = new TradingOrganizationIssueWaybillDataViewModel(DataFormExecuteType.View, this);
            _gcData.ViewModel = viewModel;
            // The grid's rows come from this collection view of the view model.
            _gcData.DataCollection = viewModel.ReceiptInvoiceWaybillListCollectionView;
            _bmData.ViewModel = viewModel;
            return viewModel;
        }
    }
}
