/*
 * Shows unavailable documents and the requests to exclude them in two tabs built by
 * USMTRegisterTabPage. Both tabs bind their filters to the same view model under different
 * property names. The refresh buttons and the exclusion grid's double click call into the view
 * model, which is looked up at click time. CreateDataViewModel creates that view model, then
 * connects the first tab through Grid.ViewModel and the second through its data collection and a
 * filled toolbar. UpdateGrid and UpdateExcludeGrid let the view model redraw either grid.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.NSI.WinForms.USMT;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.Views;

namespace IS.DaldeNia.UI.Operation.WinForms.USMT
{
    /// <summary>
    /// Unavailable documents reported to USMT, in two tabs: the documents and the requests to exclude them from the
    /// registry (kind 3), each with its own inspectorate and period filter, toolbar and grid.
    /// </summary>
    public class USMTUnavailableDocumentsDataWinForm : FakeUSMTUnavailableDocumentsDataWinForm,
        IUSMTRegisterInformationDataView<USMTUnavailableDocuments>
    {
        /// <summary>
        /// One source shared by both tabs; each tab binds different properties of it.
        /// </summary>
        private readonly BindingSource _viewModelSource = new BindingSource();
        private readonly BindingSource _inspectorates = new BindingSource();
        /// <summary>
        /// Each lookup gets its own source over the same list, so the two do not share one source's
        /// current position.
        /// </summary>
        private readonly BindingSource _inspectoratesExclude = new BindingSource();
        private readonly USMTRegisterTabPage _data;
        private readonly USMTRegisterTabPage _exclude;
        /// <summary>
        /// Hides the base field with the typed view model. It stays null until CreateDataViewModel
        /// runs, and the click handlers below read it only when clicked.
        /// </summary>
        private new USMTUnavailableDocumentsDataViewModel _viewModel;

        public USMTUnavailableDocumentsDataWinForm()
        {
            components = new System.ComponentModel.Container();
            _data = new USMTRegisterTabPage(components, "Приостановленные документы", _viewModelSource, _inspectorates,
                "Inspectorate", "StartDate", "EndDate",
                "CreateDate", "Дата создания", "DocumentType", "Вид документа", "DocumentSeries", "Серия", "DocumentNumber", "Номер",
                "DocumentDate", "Дата выдачи", "Reason", "Причина приостановления", "ClaimComment", "Примечание",
                "FullNameInspector", "Инспектор", "InspectorateCode", "Код инспекции", "StatusText", "Статус", "ResultText", "Результат обработки");
            // The static field is initialised before any instance is constructed, so it is ready
            // here.
            _exclude = new USMTRegisterTabPage(components, "Исключение из реестра", _viewModelSource, _inspectoratesExclude,
                "InspectorateExclude", "StartDateExclude", "EndDateExclude", USMTExcludeFields);
            _data.RefreshButton.Click += (sender, e) => _viewModel.RefreshCommand.Execute(null);
            _exclude.RefreshButton.Click += (sender, e) => _viewModel.RefresExcludeCommand.Execute(null);
            // Only the exclusion grid gets a double-click handler here.
            _exclude.Grid.DoubleClick += (sender, e) => _viewModel.DataGridExcludeDoubleClick();
            var tabs = new XtraTabControl { Dock = DockStyle.Fill };
            tabs.Controls.Add(_data);
            tabs.Controls.Add(_exclude);
            Controls.Add(tabs);
            ClientSize = new Size(1000, 550);
            Text = "Приостановленные документы (УСМТ)";
        }

        /// <summary>Field names and captions of an exclusion grid.</summary>
        internal static readonly string[] USMTExcludeFields =
        {
            "CreateDate", "Дата создания", "ClaimNumber", "Номер заявки", "ClaimFoundDate", "Дата, когда найдено",
            "ClaimFoundWhom", "Кто нашёл", "ClaimStatus", "Причина исключения данных из реестра", "ClaimComment", "Примечание к заявке",
            "FullNameInspector", "Инспектор", "InspectorateCode", "Код инспекции", "StatusText", "Статус", "ResultText", "Результат обработки"
        };

        /// <summary>The list's view model (made when the form is first shown).</summary>
        public USMTUnavailableDocumentsDataViewModel DataViewModel
        {
            get { return _viewModel; }
        }

        /// <summary>
        /// Hides the base EditForm with a new form each time it is read.
        /// </summary>
        public new IExecutableForm<USMTUnavailableDocuments> EditForm
        {
            get { return new USMTUnavailableDocumentsEditWinForm(); }
        }

        public IExecutableForm<USMTExcludeDateFromTheRegistry> EditExcludeForm
        {
            get { return new USMTExcludeDateFromTheRegistryEditWinForm(); }
        }

        /// <summary>
        /// Redraws the documents grid from its current data source without replacing it.
        /// </summary>
        public void UpdateGrid()
        {
            _data.Grid.RefreshDataSource();
        }

        public void UpdateExcludeGrid()
        {
            _exclude.Grid.RefreshDataSource();
        }

        protected override IAbstractDataViewModel<USMTUnavailableDocumentsView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _viewModel = new USMTUnavailableDocumentsDataViewModel(this);
            _data.Grid.ViewModel = _viewModel;
            _data.BarManager.ViewModel = _viewModel;
            // The exclusion tab gets its rows and toolbar directly from the view model instead of
            // through Grid.ViewModel.
            _exclude.Grid.DataCollection = _viewModel.USMTExcludeUnavailableDocumentsDataCollection;
            DataBarManager.FillToolBar(_exclude.BarManager, _viewModel.BarUSMTExclude);
            // Both lookups list the same inspectorates.
            _inspectorates.DataSource = _viewModel.Inspectorates;
            _inspectoratesExclude.DataSource = _viewModel.Inspectorates;
            // Set after the lists are filled, so the lookups already have rows when the bound
            // filter values arrive.
            _viewModelSource.DataSource = _viewModel;
            return _viewModel;
        }
    }
}
