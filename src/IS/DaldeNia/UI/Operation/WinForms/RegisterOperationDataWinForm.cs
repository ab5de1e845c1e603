using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Registration.WinForms;
using DataGridView = IS.DaldeNia.UI.Common.WinControls.DataGridView;
using RegisterViewModel = IS.DaldeNia.UI.Common.ViewModels.AbstractRegisterDataViewModel<IS.DaldeNia.Core.Data.OperationView, IS.DaldeNia.Platform.Core.Data.Operation,
    IS.DaldeNia.DAL.Operation.OperationViewDAO, IS.DaldeNia.UI.Common.ViewModels.IDataView<IS.DaldeNia.Platform.Core.Data.Operation>>;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// The register of operations: the period and inspectorate (empty = all; Delete clears it) with "Найти", the
    /// operations in a grid, the toolbar (person's card, print) and "Удалить" in the grid's menu. Its view model takes it
    /// as a list of operations (IDataView of Operation), its grid shows OperationView rows.
    /// </summary>
    public class RegisterOperationDataWinForm : FakeRegisterOperationDataWinForm, IDataView<Platform.Core.Data.Operation>
    {
        private readonly DataBarManager _bmData;
        private readonly DataGridControl _gcData;
        private readonly BindingSource _viewModelBindingSource = new BindingSource();
        private readonly LookUpEdit _inspectorate = new LookUpEdit { Name = "cbInspectorate", Location = new Point(380, 8), Width = 260 };
        private readonly SimpleButton _find = new SimpleButton { Name = "bFind", Text = "Найти", Location = new Point(650, 6) };

        public RegisterOperationDataWinForm()
        {
            components = new System.ComponentModel.Container();
            _bmData = new DataBarManager(components);
            Bar bar = new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top, Text = "Tools" };
            BarDockControl barDockControlTop = new BarDockControl { Dock = DockStyle.Top, Size = new Size(900, 25) };
            _bmData.Bars.Add(bar);
            _bmData.DockControls.Add(barDockControlTop);
            _bmData.Form = this;
            DataGridView gvData = new DataGridView { Name = "gvData" };
            _gcData = new DataGridControl { Dock = DockStyle.Fill, MainView = gvData, Name = "gcData" };
            gvData.GridControl = _gcData;
            gvData.OptionsBehavior.Editable = false;
            gvData.OptionsView.ShowGroupPanel = false;
            string[] fields = { "InspectorateCode", "Инсп.", "Name", "Владелец", "Address", "Адрес", "OperationTypeModuleName", "Раздел",
                                "OperationTypeName", "Операция", "OperationDate", "Дата", "InspectorName", "Инспектор", "Price", "Сумма",
                                "Paid", "Оплачено", "Rest", "Остаток", "Note", "Примечание" };
            gvData.AddColumns(fields);
            // Operations are not opened from the register (it has no edit form for them), so a double click does nothing.
            _gcData.RemoveDefaultDoubleClickEventHandler();
            _gcData.ContextMenuStrip.Items.Add("Удалить", null, (sender, e) => DataViewModel.DeleteCommand.Execute(null));

            Panel filter = new Panel { Dock = DockStyle.Top, Height = 36 };
            filter.Controls.Add(new LabelControl { Text = "Период с", Location = new Point(8, 11), AutoSize = true });
            filter.Controls.Add(DateEditor("StartDate", 70));
            filter.Controls.Add(new LabelControl { Text = "по", Location = new Point(185, 11), AutoSize = true });
            filter.Controls.Add(DateEditor("EndDate", 205));
            filter.Controls.Add(new LabelControl { Text = "Инспекция", Location = new Point(315, 11), AutoSize = true });
            _inspectorate.Properties.DisplayMember = "Name";
            _inspectorate.Properties.NullText = "Все";
            _inspectorate.DataBindings.Add(new Binding("EditValue", _viewModelBindingSource, "Inspectorate", true, DataSourceUpdateMode.OnPropertyChanged));
            filter.Controls.Add(_inspectorate);
            _find.Click += (sender, e) => DataViewModel.FindCommand.Execute(null);
            filter.Controls.Add(_find);

            ClientSize = new Size(1000, 550);
            Controls.Add(_gcData);
            Controls.Add(filter);
            Controls.Add(barDockControlTop);
            Text = "Реестр операций";
        }

        /// <summary>The register's view model (made when the form is first shown).</summary>
        public RegisterViewModel DataViewModel
        {
            get { return (RegisterViewModel)_viewModel; }
        }

        /// <summary>The pledge form that Delete opens when the pledge is kept.</summary>
        public IExecutableForm<MortgageOperation> MortgageOperationEditForm
        {
            get { return new MortgageOperationEditWinForm(); }
        }

        /// <summary>Operations are not opened from the register.</summary>
        IExecutableForm<Platform.Core.Data.Operation> IDataView<Platform.Core.Data.Operation>.EditForm
        {
            get { return null; }
        }

        /// <summary>Makes the register's view model; the register of other inspectorates makes its own.</summary>
        protected virtual RegisterViewModel CreateRegisterViewModel()
        {
            return new RegisterOperationDataViewModel(DataFormExecuteType.Edit, this);
        }

        /// <summary>Makes the view model, set to the user's inspectorate, and binds the filter, grid and toolbar to it.</summary>
        protected override IAbstractDataViewModel<OperationView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var viewModel = CreateRegisterViewModel();
            using (var unitOfWork = new UnitOfWork())
            {
                var inspectorates = new InspectorateDAO(unitOfWork).GetAll().OrderBy(x => x.Code).ToList();
                _inspectorate.Properties.DataSource = inspectorates;
                viewModel.Inspectorate = inspectorates.FirstOrDefault(x => x.Id == Current.Inspectorate_Id);
            }
            _viewModelBindingSource.DataSource = viewModel;
            _gcData.ViewModel = viewModel;
            _bmData.ViewModel = viewModel;
            return viewModel;
        }

        private DateEdit DateEditor(string member, int x)
        {
            var editor = new DateEdit { Name = member, Location = new Point(x, 8), Width = 105 };
            editor.DataBindings.Add(new Binding("EditValue", _viewModelBindingSource, member, true, DataSourceUpdateMode.OnPropertyChanged));
            return editor;
        }
    }
}
