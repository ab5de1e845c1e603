using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Operation.SMEV.ViewModel;
using IS.DaldeNia.UI.Operation.SMEV.WinForm;
using IS.DaldeNia.UI.Operation.WinControls;
using DataGridView = IS.DaldeNia.UI.Common.WinControls.DataGridView;

namespace IS.DaldeNia.UI.Operation.SMEV
{
    /// <summary>
    /// SMEV queries of the inspectorate: the period and the "only my queries" filter, the persons asked about in the
    /// period (their card, their operations, their SMEV queries) and the register of the queries (delete, ask for the
    /// FNS answer, prints, double click shows the query).
    /// </summary>
    public class PersonSmevViewDataWinForm : FakePersonSmevViewDataWinForm, IPersonSmevView
    {
        private PersonSmevViewDataViewModel _smevViewModel;
        private DataBarManager bmData;
        private DataBarManager bmRegister;
        private DataGridControl gcData;
        private DataGridControl gcRegister;
        private DateTimePicker dtBegin;
        private DateTimePicker dtEnd;
        private CheckBox chkOnlyMine;

        public PersonSmevViewDataWinForm()
        {
            InitializeComponent();
        }

        public IExecutableForm<PhysicalPerson> PhysicalPersonEditForm
        {
            get { return new PhysicalPersonEditWinForm(); }
        }

        public IExecutableForm<JuridicalPerson> JuridicalPersonEditForm
        {
            get { return new JuridicalPersonEditWinForm(); }
        }

        public IExecutableForm<PersonView> PersonOperationForm
        {
            get { return new PersonOperationWinForm(); }
        }

        public IExecutableDataForm<SMEVQuestion> SMEVQuestionDataForm
        {
            get { return new SMEVQuestionDataWinForm(); }
        }

        public void ShowQuery(SMEVQuestion item)
        {
            using (var form = new SMEVQuestionWinForm(item))
            {
                form.ShowDialog(this);
            }
        }

        protected override IAbstractDataViewModel<PersonSmevView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _smevViewModel = new PersonSmevViewDataViewModel(executeType, this, properties);
            gcData.ViewModel = _smevViewModel;
            bmData.ViewModel = _smevViewModel;
            gcRegister.DataCollection = _smevViewModel.RegisterDataCollection;
            bmRegister.BarsCollection = _smevViewModel.BarsRegister;
            dtBegin.Value = _smevViewModel.BeginDate;
            dtEnd.Value = _smevViewModel.EndDate;
            chkOnlyMine.Checked = _smevViewModel.IsOnlyCurrentInspectorsQueries;
            return _smevViewModel;
        }

        /// <summary>Takes the period from the date pickers and reloads both lists.</summary>
        private void RefreshLists()
        {
            _smevViewModel.BeginDate = dtBegin.Value;
            _smevViewModel.EndDate = dtEnd.Value;
            _smevViewModel.RefreshCommand.Execute(null);
        }

        private static DataGridControl Grid(string name, string[,] columns, DockStyle dock)
        {
            var view = new DataGridView { Name = "gv" + name };
            view.OptionsBehavior.Editable = false;
            view.OptionsView.ShowGroupPanel = false;
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                view.Columns.Add(new GridColumn { FieldName = columns[i, 0], Caption = columns[i, 1], Name = "col" + name + columns[i, 0], Visible = true, VisibleIndex = i });
            }
            var grid = new DataGridControl { Dock = dock, MainView = view, Name = "gc" + name, Height = 230 };
            grid.ViewCollection.Add(view);
            view.GridControl = grid;
            return grid;
        }

        private DataBarManager Bars(DevExpress.XtraBars.BarDockControl dock, Control owner)
        {
            var manager = new DataBarManager(components);
            var bar = new DevExpress.XtraBars.Bar { BarName = "Tools", DockStyle = DevExpress.XtraBars.BarDockStyle.Top, Text = "Tools" };
            manager.Bars.AddRange(new[] { bar });
            manager.DockControls.Add(dock);
            manager.Form = owner;
            return manager;
        }

        private void InitializeComponent()
        {
            components = new Container();
            var dockData = new DevExpress.XtraBars.BarDockControl { Dock = DockStyle.Top, Size = new Size(900, 25) };
            var dockRegister = new DevExpress.XtraBars.BarDockControl { Dock = DockStyle.Top, Size = new Size(900, 25) };
            bmData = Bars(dockData, this);
            bmRegister = Bars(dockRegister, this);

            var filter = new Panel { Dock = DockStyle.Top, Height = 32 };
            dtBegin = new DateTimePicker { Name = "dtBegin", Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm", Location = new Point(70, 5), Width = 140 };
            dtEnd = new DateTimePicker { Name = "dtEnd", Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm", Location = new Point(245, 5), Width = 140 };
            chkOnlyMine = new CheckBox { Name = "chkOnlyMine", Text = "Только мои запросы", Location = new Point(400, 6), Width = 160 };
            chkOnlyMine.CheckedChanged += (sender, e) =>
            {
                if (_smevViewModel != null)
                {
                    _smevViewModel.IsOnlyCurrentInspectorsQueries = chkOnlyMine.Checked;
                }
            };
            var btnRefresh = new SimpleButton { Name = "btnRefresh", Text = "Обновить", Location = new Point(570, 4), Size = new Size(90, 23) };
            btnRefresh.Click += (sender, e) => RefreshLists();
            var btnQueries = new SimpleButton { Name = "btnQueries", Text = "Запросы СМЭВ по лицу", Location = new Point(670, 4), Size = new Size(160, 23) };
            btnQueries.Click += (sender, e) => _smevViewModel.SMEVQuestion();
            filter.Controls.AddRange(new Control[]
            {
                new Label { Text = "Период с", Location = new Point(8, 9), Width = 60 }, dtBegin,
                new Label { Text = "по", Location = new Point(220, 9), Width = 22 }, dtEnd, chkOnlyMine, btnRefresh, btnQueries
            });

            gcData = Grid("Data", new[,]
            {
                { "Name", "Лицо" }, { "Inn", "ИНН" }, { "Ogrn", "ОГРН" }, { "QueryCount", "Запросов" }, { "LastQuestionDate", "Последний запрос" }
            }, DockStyle.Top);
            gcRegister = Grid("Register", new[,]
            {
                { "QuestionDate", "Дата запроса" }, { "Type", "Вид запроса" }, { "PersonName", "Лицо" }, { "InspectorName", "Инспектор" },
                { "QueryText", "Запрос" }, { "ResultText", "Ответ" }
            }, DockStyle.Fill);
            gcRegister.DoubleClick += (sender, e) => _smevViewModel.DataGridDoubleClickRegister();

            ClientSize = new Size(1000, 640);
            Controls.Add(gcRegister);
            Controls.Add(dockRegister);
            Controls.Add(gcData);
            Controls.Add(dockData);
            Controls.Add(filter);
            Name = "PersonSmevViewDataWinForm";
            Text = "Запросы СМЭВ по лицам";
        }
    }
}
