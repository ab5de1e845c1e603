/*
 * Builds the I02 deregistration list in the constructor: a toolbar, a period panel, and a grid
 * whose rows are coloured and whose note cells react to clicks. The view model is made only in
 * CreateDataViewModel, with this form as its view, and is then given to the grid, the toolbar and
 * the binding source behind the two date editors. Until then the buttons and grid handlers, which
 * read _deregistrationViewModel when they fire, have nothing to call, and the date editors have no
 * source. The form serves the view model through UpdateGrid and the properties that make new
 * message and found-machines forms.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.Views;
using DataGridView = IS.DaldeNia.UI.Common.WinControls.DataGridView;

namespace IS.DaldeNia.UI.Operation.USMT
{
    /// <summary>
    /// The deregistration notices (I02) of a period: "Обновить" reloads them, "Загрузить" links the incoming messages to
    /// their notices; the toolbar shows the owner, the message card and makes the deregistration. Rows with an
    /// operation made are green; a click on the note "more than one machine found" opens the found machines.
    /// </summary>
    public class USMTCarDeregistrationOperationDataWinForm : FakeUSMTCarDeregistrationOperationDataWinForm,
        IUSMTOperationDataView<USMTCarDeregistrationOperation>
    {
        private readonly DataBarManager _bmData;
        private readonly DataGridControl _gcData;
        private readonly DataGridView _gvData = new DataGridView { Name = "gvData" };
        /// <summary>
        /// Shared by both date editors; it exists before them so their bindings can be set up
        /// before the view model is made.
        /// </summary>
        private readonly BindingSource _viewModelBindingSource = new BindingSource();
        private USMTCarDeregistrationOperationViewModel _deregistrationViewModel;

        public USMTCarDeregistrationOperationDataWinForm()
        {
            Text = "Снятие с учёта по сообщениям из других регионов (I02)";
            components = new System.ComponentModel.Container();
            _bmData = new DataBarManager(components);
            var barDockControlTop = new BarDockControl { Dock = DockStyle.Top, Size = new Size(900, 25) };
            _bmData.Bars.Add(new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top, Text = "Tools" });
            _bmData.DockControls.Add(barDockControlTop);
            _bmData.Form = this;
            var panel = new PanelControl { Dock = DockStyle.Top, Height = 40 };
            panel.Controls.Add(new LabelControl { Text = "Период с", Location = new Point(10, 12), AutoSize = true });
            AddDate(panel, "StartDate", 70);
            panel.Controls.Add(new LabelControl { Text = "по", Location = new Point(200, 12), AutoSize = true });
            AddDate(panel, "EndDate", 225);
            var refreshButton = new SimpleButton { Text = "Обновить", Location = new Point(360, 8), Size = new Size(90, 24) };
            // The view model is read at click time, not when the handler is attached.
            refreshButton.Click += (sender, e) => _deregistrationViewModel.FindCommand.Execute(null);
            var downloadButton = new SimpleButton { Text = "Загрузить", Location = new Point(460, 8), Size = new Size(90, 24) };
            downloadButton.Click += (sender, e) => _deregistrationViewModel.DownloadBase();
            panel.Controls.Add(refreshButton);
            panel.Controls.Add(downloadButton);
            _gcData = new DataGridControl { Dock = DockStyle.Fill, MainView = _gvData, Name = "gcData" };
            _gvData.GridControl = _gcData;
            _gvData.OptionsBehavior.Editable = false;
            _gvData.OptionsView.ShowGroupPanel = false;
            // The array alternates grid field names and their captions.
            string[] fields =
            {
                "CreatedOn", "Получено", "VIN", "Заводской номер", "CertificateSeries", "Серия СР", "CertificateNumber", "Номер СР",
                "RegistrationDate", "Дата регистрации", "RegistrationRegionCode", "Регион", "RegistrationAgency", "Орган регистрации",
                "Mark", "Марка", "RegistrationNumber", "Гос. номер", "PersonName", "Владелец", "Note", "Примечание"
            };
            _gvData.AddColumns(fields);
            _gvData.RowStyle += (sender, e) =>
            {
                // Negative handles are not data rows, so they are not cast; only a HasOperation of
                // true turns a row green.
                var row = e.RowHandle > -1 ? (USMTCarDeregistrationOperationView)_gvData.GetRow(e.RowHandle) : null;
                if (row != null && row.HasOperation == true)
                {
                    e.Appearance.BackColor = Color.LightGreen;
                }
            };
            _gvData.RowCellClick += (sender, e) =>
            {
                var row = (USMTCarDeregistrationOperationView)_gvData.GetRow(e.RowHandle);
                // The note must equal the found-more-than-one text exactly, and only a click in
                // the Note column counts.
                if (e.Column.FieldName == "Note" && row != null && row.Note == USMTCarFoundTextConst.FoundMoreThanOne)
                {
                    _deregistrationViewModel.USMTCarFoundDataWinForm();
                }
            };
            ClientSize = new Size(1000, 550);
            Controls.Add(_gcData);
            Controls.Add(panel);
            Controls.Add(barDockControlTop);
        }

        /// <summary>
        /// Each access makes a new form, which the caller then owns.
        /// </summary>
        public IExecutableForm<USMTInformationMessage> InformationMessageEditForm
        {
            get { return new USMTInformationMessageWinForm(); }
        }

        public IExecutableDataForm<CarView> USMTCarFoundDataWinForm
        {
            get { return new USMTCarFoundDataWinForm(); }
        }

        /// <summary>
        /// Hides the base EditForm with one that always returns null.
        /// </summary>
        public new IExecutableForm<USMTCarDeregistrationOperation> EditForm
        {
            get { return null; }
        }

        public void UpdateGrid()
        {
            // Re-reads the rows already bound to the grid without giving it a new source.
            _gcData.RefreshDataSource();
        }

        protected override IAbstractDataViewModel<USMTCarDeregistrationOperationView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _deregistrationViewModel = new USMTCarDeregistrationOperationViewModel(this);
            _gcData.ViewModel = _deregistrationViewModel;
            _bmData.ViewModel = _deregistrationViewModel;
            // From here the date editors show and write the view model's StartDate and EndDate.
            _viewModelBindingSource.DataSource = _deregistrationViewModel;
            return _deregistrationViewModel;
        }

        private void AddDate(PanelControl panel, string member, int x)
        {
            // The binding uses the WinForms default update mode, so a date reaches the view model
            // when the editor is validated, usually on leaving it, rather than on each change.
            var editor = new CurrentDateEdit { Location = new Point(x, 9), Size = new Size(120, 20) };
            editor.DataBindings.Add(new Binding("EditValue", _viewModelBindingSource, member, true));
            panel.Controls.Add(editor);
        }
    }
}
