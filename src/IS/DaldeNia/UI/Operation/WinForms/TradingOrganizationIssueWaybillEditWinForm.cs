/*
 * Builds the edit form of a waybill of blanks on top of the base form's field editors. After the
 * base layout, CreateEditViewModel adds a row of buttons for every command of the view model's
 * bars, then the blocks grid over the view model's Blocks. It follows with the fee labels, then a
 * row of print buttons plus an optional statement button, and sizes the form to the final _top.
 * The binding source points at the view model created in CreateViewModel, and the labels bind
 * through it. AddButton returns the next x position so buttons can be chained along a row.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Operation.EditWinForms;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.Views;
using DataGridView = IS.DaldeNia.UI.Common.WinControls.DataGridView;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// The edit form of a waybill of blanks issued to a manufacturer or trading organisation: its number, dates, receiver
    /// and note, the blocks of blanks with the view model's commands on them, the fees, the prints and the portal
    /// statement the waybill was made from.
    /// </summary>
    public class TradingOrganizationIssueWaybillEditWinForm : FieldsEditWinForm<TradingOrganizationIssueWaybill>, ITradingView,
        ITradingOrganizationIssueWaybillForEPGU
    {
        /// <summary>
        /// Assigned in CreateViewModel; CreateEditViewModel reads its Bars, Blocks and print
        /// actions after the base call.
        /// </summary>
        private TradingOrganizationIssueWaybillEditViewModel _waybillViewModel;
        private readonly BindingSource _viewModelBindingSource = new BindingSource();
        /// <summary>
        /// The y position of the next row below the base editors; rows only push it down.
        /// </summary>
        private int _top;

        public IExecutableForm<TradingSpecialDocumentBlock> TraidingSpecialDocumentBlockEditForm
        {
            get { return new TradingSpecialDocumentBlockEditWinForm(); }
        }

        public IExecutableForm<EPGUIssueBlankToManufacturer> EPGUIssueBlankToManufacturerEditForm
        {
            get { return new EPGU.WinForms.EPGUIssueBlankToManufacturerEditWinForm(); }
        }

        /// <summary>The grid of the blocks.</summary>
        public DataGridControl BlocksGrid { get; private set; }

        protected override IAbstractEditViewModel<TradingOrganizationIssueWaybill> CreateViewModel(ExecuteType executeType,
            TradingOrganizationIssueWaybill item, object[] properties)
        {
            // A null properties array is replaced by an empty one before it reaches the view
            // model.
            _waybillViewModel = new TradingOrganizationIssueWaybillEditViewModel(executeType, item, properties ?? new object[0], this);
            _viewModelBindingSource.DataSource = _waybillViewModel;
            Text = "Накладная на выдачу бланков";
            return _waybillViewModel;
        }

        protected override void AddEditors(IAbstractEditViewModel<TradingOrganizationIssueWaybill> viewModel)
        {
            AddDate("Дата операции", "OperationDate");
            AddText("Номер накладной", "Number");
            AddDate("Дата накладной", "DocumentDate");
            NextColumn();
            AddText("Получил", "ReceivingPerson");
            AddText("Примечание", "Note");
        }

        protected override IAbstractEditViewModel<TradingOrganizationIssueWaybill> CreateEditViewModel(ExecuteType executeType,
            TradingOrganizationIssueWaybill item, object[] properties)
        {
            var viewModel = base.CreateEditViewModel(executeType, item, properties);
            // The extra rows begin 40 pixels above the bottom the base layout produced.
            _top = ClientSize.Height - 40;
            int left = 10;
            // The commands of all bars are flattened into one row, in bar order and then in each
            // bar's command order.
            foreach (MyCommand command in _waybillViewModel.Bars.SelectMany(x => x.Commands))
            {
                // The foreach variable is fresh on each pass, so each button runs its own command.
                // Three commands land at x = 10, 156 and 302.
                left = AddButton(command.Caption, left, () => command.Execute(null));
            }
            // Moves below the 24-pixel command buttons, whether or not any were added.
            _top += 30;
            var view = new DataGridView();
            BlocksGrid = new DataGridControl { MainView = view, Location = new Point(10, _top), Size = new Size(730, 150) };
            view.GridControl = BlocksGrid;
            view.OptionsBehavior.Editable = false;
            string[] fields = { "Subtype.Name", "Бланк", "Serie", "Серия", "StartNumber", "С номера", "EndNumber", "По номер", "Price", "Цена", "Note", "Примечание" };
            view.AddColumns(fields);
            // The grid shows the view model's Blocks collection directly, so changes to it appear
            // in the grid.
            BlocksGrid.DataCollection = _waybillViewModel.Blocks;
            Controls.Add(BlocksGrid);
            // The grid's 150-pixel height plus a 6-pixel gap.
            _top += 156;
            AddLabel("Платные действия", "PaidActions1");
            AddLabel("Сумма пошлины", "SumMoneyOperationSB");
            AddLabel("Сумма сбора ГТН", "SumMoneyOperationGT");
            // The print row restarts at x = 10, and each call passes on the next free position.
            left = AddButton("Печать накладной", 10, _waybillViewModel.PrintWayBill);
            left = AddButton("Печать счёта", left, _waybillViewModel.PrintInvoice);
            left = AddButton("Печать заключения", left, _waybillViewModel.PrintConclusion);
            if (_waybillViewModel.HasEPGUStatement)
            {
                // After the three print buttons the statement button lands at x = 448.
                AddButton("Заявление ЕПГУ", left, _waybillViewModel.OpenStatement);
            }
            _top += 30;
            // Unlike the operation form, the height is exactly _top + 40; the width is at least
            // 750.
            ClientSize = new Size(Math.Max(ClientSize.Width, 750), _top + 40);
            return viewModel;
        }

        private int AddButton(string caption, int left, Action action)
        {
            var button = new SimpleButton { Text = caption, Location = new Point(left, _top), Size = new Size(140, 24) };
            button.Click += (sender, e) => action();
            Controls.Add(button);
            // The 140-pixel width plus a 6-pixel gap gives the next button's x.
            return left + 146;
        }

        private void AddLabel(string caption, string member)
        {
            Controls.Add(new LabelControl { Text = caption, Location = new Point(10, _top + 3), Size = new Size(125, 16) });
            var value = new Label { Location = new Point(140, _top + 3), Size = new Size(600, 16), AutoEllipsis = true };
            value.DataBindings.Add(new Binding("Text", _viewModelBindingSource, member, true));
            Controls.Add(value);
            _top += 22;
        }
    }
}
