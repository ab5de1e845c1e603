/*
 * Shows special documents reported to USMT in two tabs, each with its own filter, toolbar and
 * grid, over one view model that CreateDataViewModel creates when the form is first shown. The
 * constructor builds the tab pages on shared BindingSources and wires the buttons to the view
 * model, and CreateDataViewModel later fills those sources. The click handlers read _viewModel, so
 * they rely on CreateDataViewModel having run first.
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
    /// Special documents reported to USMT as written off or stolen, in two tabs: the documents and the requests to exclude
    /// them from the registry (kind 2), each with its own inspectorate and period filter, toolbar and grid.
    /// </summary>
    public class USMTWrittenOrStealingSpecialDocumentDataWinForm : FakeUSMTWrittenOrStealingSpecialDocumentDataWinForm,
        IUSMTRegisterInformationDataView<USMTWrittenOrStealingSpecialDocument>
    {
        /// <summary>
        /// Points at the view model and is shared by both tabs, so their period and inspectorate
        /// filters bind to properties of one object.
        /// </summary>
        private readonly BindingSource _viewModelSource = new BindingSource();
        private readonly BindingSource _inspectorates = new BindingSource();
        /// <summary>
        /// Same inspectorate list as _inspectorates, but a separate source keeps its own current
        /// position, so choosing an inspectorate on one tab leaves the other alone.
        /// </summary>
        private readonly BindingSource _inspectoratesExclude = new BindingSource();
        private readonly USMTRegisterTabPage _data;
        private readonly USMTRegisterTabPage _exclude;
        private new USMTWrittenOrStealingSpecialDocumentDataViewModel _viewModel;

        public USMTWrittenOrStealingSpecialDocumentDataWinForm()
        {
            components = new System.ComponentModel.Container();
            _data = new USMTRegisterTabPage(components, "Списанная или похищенная спецпродукция", _viewModelSource, _inspectorates,
                "Inspectorate", "StartDate", "EndDate",
                "CreateDate", "Дата создания", "DocumentType", "Вид спецпродукции", "DocumentSeries", "Серия", "DocumentNumber", "Номер",
                "KindText", "Списан или похищен", "EventDate", "Дата списания (хищения)", "ClaimComment", "Примечание",
                "FullNameInspector", "Инспектор", "InspectorateCode", "Код инспекции", "StatusText", "Статус", "ResultText", "Результат обработки");
            // Binds to the filter properties suffixed Exclude and takes the column list declared
            // on the unavailable documents form.
            _exclude = new USMTRegisterTabPage(components, "Исключение из реестра", _viewModelSource, _inspectoratesExclude,
                "InspectorateExclude", "StartDateExclude", "EndDateExclude", USMTUnavailableDocumentsDataWinForm.USMTExcludeFields);
            _data.RefreshButton.Click += (sender, e) => _viewModel.RefreshCommand.Execute(null);
            _exclude.RefreshButton.Click += (sender, e) => _viewModel.RefresExcludeCommand.Execute(null);
            // Only the exclusion grid gets a double-click handler here; the data grid receives the
            // view model itself below.
            _exclude.Grid.DoubleClick += (sender, e) => _viewModel.DataGridExcludeDoubleClick();
            var tabs = new XtraTabControl { Dock = DockStyle.Fill };
            tabs.Controls.Add(_data);
            tabs.Controls.Add(_exclude);
            Controls.Add(tabs);
            ClientSize = new Size(1000, 550);
            Text = "Списанная или похищенная спецпродукция (УСМТ)";
        }

        /// <summary>The list's view model (made when the form is first shown).</summary>
        public USMTWrittenOrStealingSpecialDocumentDataViewModel DataViewModel
        {
            get { return _viewModel; }
        }

        /// <summary>
        /// Hides the base member; every read, here and in EditExcludeForm, builds a new form
        /// instance.
        /// </summary>
        public new IExecutableForm<USMTWrittenOrStealingSpecialDocument> EditForm
        {
            get { return new USMTWrittenOrStealingSpecialDocumentEditWinForm(); }
        }

        public IExecutableForm<USMTExcludeDateFromTheRegistry> EditExcludeForm
        {
            get { return new USMTExcludeDateFromTheRegistryEditWinForm(); }
        }

        /// <summary>
        /// The view model receives this form as its view, so it can call these to redraw a grid
        /// after its rows change.
        /// </summary>
        public void UpdateGrid()
        {
            _data.Grid.RefreshDataSource();
        }

        public void UpdateExcludeGrid()
        {
            _exclude.Grid.RefreshDataSource();
        }

        protected override IAbstractDataViewModel<USMTWrittenOrStealingSpecialDocumentView> CreateDataViewModel(DataFormExecuteType executeType,
            object[] properties)
        {
            // The kind of opening and the properties are ignored; the view model is kept in
            // _viewModel for the click handlers.
            _viewModel = new USMTWrittenOrStealingSpecialDocumentDataViewModel(this);
            _data.Grid.ViewModel = _viewModel;
            _data.BarManager.ViewModel = _viewModel;
            _exclude.Grid.DataCollection = _viewModel.USMTExcludeUnavailableDocumentsDataCollection;
            DataBarManager.FillToolBar(_exclude.BarManager, _viewModel.BarUSMTExcludeSpec);
            _inspectorates.DataSource = _viewModel.Inspectorates;
            _inspectoratesExclude.DataSource = _viewModel.Inspectorates;
            // Set last: both tab pages got this source in the constructor, and only now does it
            // give their filters a view model to read.
            _viewModelSource.DataSource = _viewModel;
            return _viewModel;
        }
    }
}
