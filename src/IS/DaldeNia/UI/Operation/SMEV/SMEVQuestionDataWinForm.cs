/*
 * Shows a person's SMEV queries and lets the user send new ones. InitializeComponent lays out the
 * toolbar, a panel with one row per query kind built by AddQuery, the grid of all queries and a
 * status label. CreateDataViewModel is called by the base form. It makes the view model with this
 * form as its view, binds the grid and toolbar, fills every answer box through ShowAnswer and then
 * keeps the boxes current from PropertyChanged. The dialog methods serve the view model; for
 * example, GetRosRegisterAddress supplies the address for its Rosreestr request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Input;
using DataGridView = IS.DaldeNia.UI.Common.WinControls.DataGridView;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Operation.SMEV.ViewModel;
using IS.DaldeNia.UI.Operation.SMEV.WinForms;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;

namespace IS.DaldeNia.UI.Operation.SMEV
{
    /// <summary>
    /// The SMEV queries of a person: a panel with a button for each kind of query and the latest query of that kind
    /// with its answer (kept up to date by the view model's poll), the list of all the person's queries, and the
    /// toolbar (refresh, print the answer). Opened with the person's INN, OGRN, Id and the inspector's Id.
    /// </summary>
    public class SMEVQuestionDataWinForm : FakeSMEVQuestionDataWinForm, IDataSMEV
    {
        /// <summary>
        /// Keys are names of SMEVQuestionDataViewModel properties that return SMEVQuestion;
        /// ShowAnswer reads them by reflection, e.g. "FNS" reads FNS, so each key must name such a
        /// property. The number of entries also places the next row in AddQuery.
        /// </summary>
        private readonly Dictionary<string, TextEdit> _answers = new Dictionary<string, TextEdit>();
        /// <summary>
        /// Null until CreateDataViewModel runs; the panel's buttons and check boxes reach it
        /// through lambdas, so they read it only when clicked.
        /// </summary>
        private SMEVQuestionDataViewModel _smevViewModel;
        private DataBarManager bmData;
        private DataGridControl gcData;
        private DataGridView gvData;
        private Panel pnlQueries;
        private Label lblService;

        public SMEVQuestionDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>The number of the accreditation certificate (or declaration) the user enters; null when cancelled.</summary>
        public string GetNumber
        {
            get
            {
                string number = null;
                using (var form = new RosAccreditationQueryWinForm(_smevViewModel.IsCertificate))
                {
                    // The dialog assigns number only by calling this delegate, so closing it
                    // without that call leaves null.
                    form.GetNumberMethod = () => number = form.NumberCertificate;
                    form.ShowDialog(this);
                }
                return number;
            }
        }

        /// <summary>The INN and OGRN the user confirms for the licence query; none when the dialog is closed.</summary>
        public string[] GetFederalLicenseParammetrs(string inn, string ogrn)
        {
            string newInn = null;
            string newOgrn = null;
            using (var form = new FederalLicenseQueryWinForm(inn, ogrn))
            {
                form.GetINNMethod = () => newInn = form.INN;
                form.GetOGRNMethod = () => newOgrn = form.OGRN;
                form.ShowDialog(this);
            }
            // Only the INN decides: if the dialog reported an INN but never called the OGRN
            // delegate, the array is {INN, null}.
            return newInn == null ? new string[0] : new[] { newInn, newOgrn };
        }

        public void ShowQuery(SMEVQuestion item)
        {
            using (var form = new SMEVQuestionWinForm(item))
            {
                form.ShowDialog(this);
            }
        }

        public RosRegisterAddress GetRosRegisterAddress()
        {
            using (var form = new RosRegisterRequestWinForm())
            {
                // A null result from Execute stays null through the cast, and the view model's
                // GetRosRegister then sends no request.
                return (RosRegisterAddress)form.Execute();
            }
        }

        protected override IAbstractDataViewModel<SMEVQuestion> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _smevViewModel = new SMEVQuestionDataViewModel(this, properties);
            gcData.ViewModel = _smevViewModel;
            bmData.ViewModel = _smevViewModel;
            foreach (string property in _answers.Keys)
            {
                ShowAnswer(property);
            }
            lblService.Text = string.Format("Сертификат: {0}    Версия сервиса СМЭВ: {1}    {2}",
                Current.CertDate.HasValue ? _smevViewModel.CertificateDate : "нет сведений",
                _smevViewModel.VersionService, _smevViewModel.DescriptionVersionService);
            // The poll sets the answers from a pool thread: they are shown on the form's thread, and the list is
            // reloaded, where they show too.
            _smevViewModel.PropertyChanged += (sender, e) =>
            {
                // Only properties that have an answer box matter; the handle and disposal checks
                // skip the update before the window exists or after it is closed, since
                // BeginInvoke needs a live handle.
                if (_answers.ContainsKey(e.PropertyName) && IsHandleCreated && !IsDisposed)
                {
                    Action show = () =>
                    {
                        ShowAnswer(e.PropertyName);
                        _smevViewModel.RefreshCommand.Execute(null);
                    };
                    if (InvokeRequired)
                    {
                        BeginInvoke(show);
                    }
                    else
                    {
                        show();
                    }
                }
            };
            return _smevViewModel;
        }

        /// <summary>Shows the latest query of a kind.</summary>
        private void ShowAnswer(string property)
        {
            var question = (SMEVQuestion)typeof(SMEVQuestionDataViewModel).GetProperty(property).GetValue(_smevViewModel);
            _answers[property].Text = question == null ? string.Empty
                : string.Format("{0:dd.MM.yyyy HH:mm} {1}: {2}", question.QuestionDate, question.State, question.ResultText);
        }

        /// <summary>Runs a query command, telling the user when the query could not be sent.</summary>
        private void Run(Func<ICommand> command)
        {
            try
            {
                // The command is fetched at click time, so it comes from the current view model;
                // any exception from fetching or executing it becomes an error message and goes no
                // further.
                command().Execute(null);
            }
            catch (Exception ex)
            {
                ShowMessage("Запрос не отправлен: " + ex.Message, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void AddQuery(string caption, string property, Func<ICommand> command, Action<bool> smev3 = null)
        {
            // Rows are 28 px apart in call order: the third AddQuery sees two entries and gets top
            // 64; the tenth gets 260, so its 23 px button ends at 283, inside the 292 px panel.
            int top = 8 + _answers.Count * 28;
            pnlQueries.Controls.Add(new Label { Text = caption, Location = new Point(8, top + 4), Size = new Size(250, 20) });
            var button = new SimpleButton { Text = "Запросить", Name = "btn" + property, Location = new Point(260, top), Size = new Size(90, 23) };
            button.Click += (sender, e) => Run(command);
            pnlQueries.Controls.Add(button);
            // Only kinds with an SMEV 3 switch get the check box, and its state is written
            // straight to the view model flag.
            if (smev3 != null)
            {
                var check = new CheckBox { Text = "СМЭВ 3", Location = new Point(356, top + 2), Size = new Size(70, 20) };
                check.CheckedChanged += (sender, e) => smev3(check.Checked);
                pnlQueries.Controls.Add(check);
            }
            var answer = new TextEdit { Name = "te" + property, Location = new Point(430, top), Size = new Size(450, 20), Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
            answer.Properties.ReadOnly = true;
            pnlQueries.Controls.Add(answer);
            _answers[property] = answer;
        }

        /// <summary>
        /// Builds the controls before any view model exists, which is why the query lambdas read
        /// _smevViewModel later. Controls are added fill-first: WinForms docks the last added
        /// first, so the status label, the toolbar and the query panel take their edges and the
        /// grid fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            bmData = new DataBarManager(components);
            var bar = new DevExpress.XtraBars.Bar { BarName = "Tools", DockStyle = DevExpress.XtraBars.BarDockStyle.Top, Text = "Tools" };
            var barDockControlTop = new DevExpress.XtraBars.BarDockControl { Dock = DockStyle.Top, Size = new Size(900, 25) };
            bmData.Bars.AddRange(new[] { bar });
            bmData.DockControls.Add(barDockControlTop);
            bmData.Form = this;

            pnlQueries = new Panel { Size = new Size(900, 292), Dock = DockStyle.Top };
            AddQuery("ФНС: выписка", "FNS", () => _smevViewModel.FNSCommand);
            AddQuery("ФНС: полные сведения", "FNSFull", () => _smevViewModel.FNSFullCommand, x => _smevViewModel.FNSSMEV3 = x);
            AddQuery("Рособрнадзор: лицензия", "EducationalSupervision", () => _smevViewModel.EducationalSupervisionCommand,
                x => _smevViewModel.FederalLicenseSMEV3 = x);
            AddQuery("Росаккредитация: сертификат", "CertificateResult", () => _smevViewModel.CertificateCommand,
                x => _smevViewModel.AccreditationSMEV3 = x);
            AddQuery("Росаккредитация: декларация", "DeclarationResult", () => _smevViewModel.DeclarationCommand);
            AddQuery("ФНС: постановка подразделения на учёт", "FnsDivisionRegistration", () => _smevViewModel.FnsDivisionRegistrationCommand);
            AddQuery("ФНС: снятие подразделения с учёта", "FnsDivisionDeregistration", () => _smevViewModel.FnsDivisionDeregistrationCommand);
            AddQuery("Административные правонарушения", "AdministrateViolation", () => _smevViewModel.AdmViolationCommand);
            AddQuery("Платежи", "Payments", () => _smevViewModel.PaymentsCommand);
            AddQuery("Росреестр: объекты по адресу", "RosRegister", () => _smevViewModel.RosRegisterCommand);

            gvData = new DataGridView { Name = "gvData" };
            gvData.OptionsBehavior.Editable = false;
            gvData.OptionsView.ShowGroupPanel = false;
            string[,] columns =
            {
                { "QuestionDate", "Дата запроса" }, { "TypeName", "Вид запроса" }, { "QueryText", "Запрос" },
                { "State", "Состояние" }, { "ResultText", "Ответ" }
            };
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                gvData.Columns.Add(new GridColumn { FieldName = columns[i, 0], Caption = columns[i, 1], Name = "col" + columns[i, 0], Visible = true, VisibleIndex = i });
            }
            gcData = new DataGridControl { Dock = DockStyle.Fill, MainView = gvData, Name = "gcData" };
            gcData.ViewCollection.Add(gvData);
            gvData.GridControl = gcData;
            lblService = new Label { Name = "lblService", Dock = DockStyle.Bottom, Height = 22, TextAlign = ContentAlignment.MiddleLeft };

            ClientSize = new Size(900, 640);
            Controls.Add(gcData);
            Controls.Add(pnlQueries);
            Controls.Add(barDockControlTop);
            Controls.Add(lblService);
            Name = "SMEVQuestionDataWinForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Запросы СМЭВ";
        }
    }
}
