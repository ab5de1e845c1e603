/*
 * Builds the person card window in code and connects it to PersonOperationViewModel, which it
 * makes as the form's edit view model and which reads the card's sub-controls through the view
 * properties. On Load, FillForm fills the header and registers one loader per tab index; ShowTab
 * runs a tab's loader the first time that tab is selected, so each list's view model is made on
 * demand with the current person. The certificate tab is the exception: each time one of its pages
 * is shown, the card view model loads that page and the form rebinds all five certificate
 * controls. View models made by the loaders are collected and disposed when the form closes, and
 * model property change events keep the certificate tab caption and the summary current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.AdministrativeViolation.ViewModels;
using IS.DaldeNia.UI.AdministrativeViolation.Views;
using IS.DaldeNia.UI.AdministrativeViolation.WinControls;
using IS.DaldeNia.UI.Attraction.ViewModels;
using IS.DaldeNia.UI.Attraction.Views;
using IS.DaldeNia.UI.Attraction.WinControls;
using IS.DaldeNia.UI.Certificate.Views;
using IS.DaldeNia.UI.Certificate.WinControls;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Equipment.ViewModels;
using IS.DaldeNia.UI.Equipment.Views;
using IS.DaldeNia.UI.Equipment.WinControls;
using IS.DaldeNia.UI.GISGMP.ViewModels;
using IS.DaldeNia.UI.GISGMP.WinControls;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.UI.Payment.WinControls;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinControls;
using IS.DaldeNia.UI.Revision.ViewModels;
using IS.DaldeNia.UI.Revision.Views;
using IS.DaldeNia.UI.Revision.WinControls;
using IS.DaldeNia.UI.Stealing.Views;
using IS.DaldeNia.UI.Stealing.WinControls;
using IS.DaldeNia.UI.Taxi.ViewModels;
using IS.DaldeNia.UI.Taxi.WinControls;
using IS.DaldeNia.ViewModel.Payment;

namespace IS.DaldeNia.UI.Operation.WinControls
{
    /// <summary>
    /// The person card: the person's data, photo and summary above, and tabs of the person's records below. The tabs
    /// are in the order of PersonOperationViewModel.GetPageIndex (0 machines … 12 taxi), then the certificate tab
    /// (13) with its pages in the order of the certificate pages of <see cref="PersonOperationPage"/>, then
    /// equipment and revisions. A tab's list is made when the tab is first shown.
    /// </summary>
    public class PersonOperationWinForm : AbstractEditWinForm<PersonView>, IPersonOperationEditView
    {
        /// <summary>
        /// Position of the "Удостоверение" page in _tabs: the thirteen pages added before it take
        /// indexes 0 to 12, so any page inserted earlier must move this value and the loader keys
        /// with it.
        /// </summary>
        private const int CertificateTabIndex = 13;

        /// <summary>
        /// Indexed by _certificateTabs.SelectedIndex, so its order must match the order in which
        /// pages are added to _certificateTabs (Удостоверения first, Лишения ГИБДД last); a new
        /// page needs its entry at the same position.
        /// </summary>
        private static readonly PersonOperationPage[] CertificatePages =
        {
            PersonOperationPage.CertificateIssueDate, PersonOperationPage.TempCertificateIssueDate, PersonOperationPage.TimeResolutionIssue,
            PersonOperationPage.EducationDocument, PersonOperationPage.StealingDeprivationOperation
        };

        /// <summary>
        /// Each list control is created once with the form and placed in exactly one tab page; a
        /// tab's loader later gives the control its view model.
        /// </summary>
        private readonly OperationDataWinControl _operationData = new OperationDataWinControl();
        private readonly CarDataWinControl _car = new CarDataWinControl();
        private readonly CarTempRegistrationOperationDataWinControl _tempRegistration = new CarTempRegistrationOperationDataWinControl();
        private readonly TransitIssuanceDataWinControl _transit = new TransitIssuanceDataWinControl();
        private readonly CheckupOtherInspectorateDataWinControl _checkupOther = new CheckupOtherInspectorateDataWinControl();
        private readonly AttractionRegistrationOperationDataWinControl _attraction = new AttractionRegistrationOperationDataWinControl();
        private readonly AdministrativeViolationDataWinControl _violation = new AdministrativeViolationDataWinControl();
        private readonly PresentmentDataWinControl _presentment = new PresentmentDataWinControl();
        private readonly AdministrativeAdmonishmentDataWinControl _admonishment = new AdministrativeAdmonishmentDataWinControl();
        private readonly AdministrativePrescriptionDataWinControl _prescription = new AdministrativePrescriptionDataWinControl();
        private readonly PaymentDocumentDataWinControl _payment = new PaymentDocumentDataWinControl();
        private readonly GISGMPPaymentDataWinControl _gisgmpPayment = new GISGMPPaymentDataWinControl();
        private readonly GISGMPChargeDataWinControl _gisgmpCharge = new GISGMPChargeDataWinControl();
        private readonly GISGMPQuittanceDataWinControl _gisgmpQuittance = new GISGMPQuittanceDataWinControl();
        private readonly GISGMPRefundDataWinControl _gisgmpRefund = new GISGMPRefundDataWinControl();
        private readonly PersonRestrictionDataWinControl _restriction = new PersonRestrictionDataWinControl();
        private readonly TaxiOperationDataWinControl _taxi = new TaxiOperationDataWinControl();
        private readonly CommonCertificateIssueDataWinControl _certificate = new CommonCertificateIssueDataWinControl();
        /// <summary>
        /// A second instance of the same control type as _certificate, so permanent and temporary
        /// certificates each have their own page and view model.
        /// </summary>
        private readonly CommonCertificateIssueDataWinControl _tempCertificate = new CommonCertificateIssueDataWinControl();
        private readonly TimeResolutionIssueOperationDataWinControl _timeResolution = new TimeResolutionIssueOperationDataWinControl();
        private readonly EducationDocumentDataWinControl _educationDocument = new EducationDocumentDataWinControl();
        private readonly GibddDeprivationDataWinControl _gibddDeprivation = new GibddDeprivationDataWinControl();
        private readonly EquipmentDataWinControl _equipment = new EquipmentDataWinControl();
        private readonly RevisionScheduledDataWinControl _revisionScheduled = new RevisionScheduledDataWinControl();
        private readonly RevisionUnscheduledDataWinControl _revisionUnscheduled = new RevisionUnscheduledDataWinControl();

        /// <summary>
        /// The outer tabs; the indexes of their pages are the keys of _tabLoaders and the values of
        /// the model's SelectedTabIndex.
        /// </summary>
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly TabControl _certificateTabs = new TabControl { Dock = DockStyle.Fill };
        /// <summary>
        /// Hidden until VisibleLoadForm(true); SetLoadTexttWithNewLine appends progress lines to it
        /// while data loads.
        /// </summary>
        private readonly Label _loading = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 60, Visible = false };
        private readonly Label _person = new Label { Dock = DockStyle.Fill, AutoSize = false };
        private readonly Label _summury = new Label { Dock = DockStyle.Fill, AutoSize = false };
        /// <summary>
        /// Stays hidden unless the card view model supplies an image model.
        /// </summary>
        private readonly ImageControl _photo = new ImageControl { Dock = DockStyle.Left, Width = 120, Visible = false };
        private readonly Button _edit = new Button { Text = "Редактировать", Width = 130 };
        private readonly Button _refreshSummury = new Button { Text = "Обновить сводку", Width = 130 };
        private readonly Button _usmt = new Button { Text = "Информация в УСМТ", Width = 130 };

        /// <summary>What makes each tab's list on the tab's first showing; a tab is dropped from here once made.</summary>
        private readonly Dictionary<int, Action> _tabLoaders = new Dictionary<int, Action>();
        /// <summary>
        /// Every view model registered through TabViewModel, disposed together in FormClosed; view
        /// models owned by the card view model are not added here.
        /// </summary>
        private readonly List<IDisposable> _tabViewModels = new List<IDisposable>();
        /// <summary>
        /// Null until CreateEditViewModel runs; the event handlers check for this where they can
        /// fire earlier.
        /// </summary>
        private PersonOperationViewModel _model;

        public PersonOperationWinForm()
        {
            // Everything is built in code: the header panel at the top, the outer tab control
            // filling the rest, and nested tab controls for pages that group several lists.
            Text = "Операции лица";
            Size = new Size(1100, 720);
            StartPosition = FormStartPosition.CenterParent;

            // The buttons column and the summary box both dock right; buttons is added later, so
            // it takes the far right edge and the summary sits to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 140, FlowDirection = FlowDirection.TopDown };
            buttons.Controls.Add(_edit);
            buttons.Controls.Add(_refreshSummury);
            buttons.Controls.Add(_usmt);
            var summuryBox = new GroupBox { Text = "Сводка", Dock = DockStyle.Right, Width = 380 };
            summuryBox.Controls.Add(_summury);
            var header = new Panel { Dock = DockStyle.Top, Height = 170, Padding = new Padding(4) };
            header.Controls.Add(_person);
            header.Controls.Add(_photo);
            header.Controls.Add(summuryBox);
            header.Controls.Add(buttons);

            // Tabs must be added in the index order the loaders and CertificateTabIndex use: the
            // machines group is page 0, then one page per list down to taxi at 12.
            AddTab(_tabs, "Машины", Pages(Tuple.Create("Регистрация", (Control)_car), Tuple.Create("Временная регистрация", (Control)_tempRegistration),
                                          Tuple.Create("Транзит", (Control)_transit), Tuple.Create("Осмотры в других инспекциях", (Control)_checkupOther)));
            AddTab(_tabs, "Аттракционы", _attraction);
            AddTab(_tabs, "Операции", _operationData);
            AddTab(_tabs, "Правонарушения", Pages(Tuple.Create("Правонарушения", (Control)_violation), Tuple.Create("Протоколы о пресечении", (Control)_presentment),
                                                  Tuple.Create("Устные замечания", (Control)_admonishment)));
            AddTab(_tabs, "Предписания", _prescription);
            AddTab(_tabs, "Платежи", _payment);
            AddTab(_tabs, "Платежи ГИС ГМП", _gisgmpPayment);
            AddTab(_tabs, "Начисления ГИС ГМП", _gisgmpCharge);
            AddTab(_tabs, "Квитирование", _gisgmpQuittance);
            AddTab(_tabs, "Возвраты", _gisgmpRefund);
            AddTab(_tabs, "Розыск и ограничения", _restriction);
            // Page 11 holds only a fixed label, so there is no loader for it in FillForm.
            AddTab(_tabs, "ОСАГО", new Label { Dock = DockStyle.Fill, Text = "Сведения о страховании ОСАГО в этой программе не ведутся.", TextAlign = ContentAlignment.MiddleCenter });
            AddTab(_tabs, "Такси", _taxi);
            // The five certificate pages go into their own tab control first, then that control
            // becomes outer page 13.
            AddTab(_certificateTabs, "Удостоверения", _certificate);
            AddTab(_certificateTabs, "Временные удостоверения", _tempCertificate);
            AddTab(_certificateTabs, "Разрешения", _timeResolution);
            AddTab(_certificateTabs, "Учебные документы", _educationDocument);
            AddTab(_certificateTabs, "Лишения ГИБДД", _gibddDeprivation);
            AddTab(_tabs, "Удостоверение", _certificateTabs);
            AddTab(_tabs, "Оборудование", _equipment);
            AddTab(_tabs, "Проверки", Pages(Tuple.Create("Плановые", (Control)_revisionScheduled), Tuple.Create("Внеплановые", (Control)_revisionUnscheduled)));

            // The fill control is added first so the top-docked header and loading label, added
            // after it, claim their space before it fills what is left; the loading label ends up
            // above the header.
            Controls.Add(_tabs);
            Controls.Add(header);
            Controls.Add(_loading);

            _edit.Click += (s, e) => EditPerson();
            // These handlers use _model directly, so they assume the view model already exists,
            // which holds once the form has been created for editing.
            _refreshSummury.Click += (s, e) => _model.RefreshPersonViewSummuryCommand.Execute(null);
            _usmt.Click += (s, e) => _model.USMTRegisterInformationCommand.Execute(null);
            // Either tab control's selection change routes to the loaders, so moving between outer
            // tabs or certificate pages both load on demand.
            _tabs.SelectedIndexChanged += (s, e) => ShowTab(_tabs.SelectedIndex);
            _certificateTabs.SelectedIndexChanged += (s, e) => ShowCertificatePage();
            Load += (s, e) => FillForm();
            // Disposes only view models made through TabViewModel, that is only lists whose tabs
            // were opened.
            FormClosed += (s, e) => _tabViewModels.ForEach(m => m.Dispose());
            // The card saves nothing itself: on closing it hands its person (perhaps edited from here) to the caller's after-action.
            FormClosed += (s, e) => _after?.Invoke(_model.Model);
        }

        #region IPersonOperationEditView

        /// <summary>There is no machine information query in this program.</summary>
        public IExecutableForm<CarView> ShowCarInfo
        {
            get { return null; }
        }

        /// <summary>
        /// The view properties hand the card view model the same control instances that sit in the
        /// tabs, so it can work with the shown lists.
        /// </summary>
        public ICertificateOperation TempCertificateIssueDataView
        {
            get { return _tempCertificate; }
        }

        public ICertificateOperation CertificateIssueDataView
        {
            get { return _certificate; }
        }

        public IGibddDeprivationDataView GibddDeprivationDataView
        {
            get { return _gibddDeprivation; }
        }

        public ICarDataControlView CarRegistrationOperationDataView
        {
            get { return _car; }
        }

        public IAttractionDataView AttractionRegistrationOperationDataView
        {
            get { return _attraction; }
        }

        public IOperationDataView<Core.Data.Taxi> TaxiOperationDataView
        {
            get { return _taxi; }
        }

        public ITempRegistrationOperationDataView TempRegistrationDataView
        {
            get { return _tempRegistration; }
        }

        public IAdministrativeViolationDataView AdministrativeViolationDataView
        {
            get { return _violation; }
        }

        public IAdministrativePrescriptionDataView AdministrativePrescriptionDataView
        {
            get { return _prescription; }
        }

        public IPresentmentDataView PresentmentDataView
        {
            get { return _presentment; }
        }

        public IAdministrativeAdmonishmentDataView AdministrativeAdmonishmentDataView
        {
            get { return _admonishment; }
        }

        public IOperationDataWithTradingIssueView OperationDataView
        {
            get { return _operationData; }
        }

        public IOperationDataView<TimeResolutionIssueOperation> TimeResolutionIssueOperationDataView
        {
            get { return _timeResolution; }
        }

        public IOperationDataView<Core.Data.EducationDocument> EducationDocumentDataView
        {
            get { return _educationDocument; }
        }

        public IOperationDataView<PersonPaymentView> PaymentDocumentDataView
        {
            get { return _payment; }
        }

        public IOperationDataView<TransitIssuance> TransitIssuanceDataView
        {
            get { return _transit; }
        }

        public IExecutableForm<PhysicalPerson> PhysicalPersonEditForm
        {
            // A new edit form is made on every read of this property.
            get { return new PhysicalPersonEditWinForm(); }
        }

        public IExecutableForm<JuridicalPerson> JuridicalPersonEditForm
        {
            get { return new JuridicalPersonEditWinForm(); }
        }

        public GISGMPPaymentDataWinControl GISGMPPaymentDataView
        {
            get { return _gisgmpPayment; }
        }

        public IOperationDataView<TempRegistrationOperation> CheckupOtherInspectorateDataViewModel
        {
            get { return _checkupOther; }
        }

        public IEquipmentDataView EquipmentDataViewModel
        {
            get { return _equipment; }
        }

        public IRevisionScheduledDataView RevisionScheduledDataViewModel
        {
            get { return _revisionScheduled; }
        }

        public IRevisionUnscheduledDataView RevisionUnscheduledDataViewModel
        {
            get { return _revisionUnscheduled; }
        }

        /// <summary>There is no form of payments on a person in this program.</summary>
        public IExecutableDataForm<GISGMPPayment> GISGMPPaymentOnPerson
        {
            get { return null; }
        }

        /// <summary>The register of USMT information messages, with its outgoing requests.</summary>
        public IExecutableDataForm<USMTInformationMessageView> USMTRegisterInformation
        {
            get { return new USMT.USMTRegisterInformationWinForm(); }
        }

        public IPersonRestrictionDataView PersonRestrictionView
        {
            get { return _restriction; }
        }

        /// <summary>Reloads the person's GIS GMP payments and charges (after a charge for an operation).</summary>
        public void ShowPersonGISGMPIdentifier(long id)
        {
            (_gisgmpPayment.ViewModel as GISGMPPaymentDataViewModelControl)?.RefreshCommand.Execute(null);
            (_gisgmpCharge.ViewModel as GISGMPChargeDataViewModelControl)?.RefreshCommand.Execute(null);
        }

        /// <summary>
        /// Called after filling and after editing, so the window caption follows the model's
        /// current person title.
        /// </summary>
        public void TitleForm()
        {
            Text = _model.PersonTitle;
        }

        /// <summary>
        /// Showing the label clears earlier messages so each load starts with empty text; Refresh
        /// paints it at once, so progress shows while the UI thread is still busy loading.
        /// </summary>
        public override void VisibleLoadForm(bool visible)
        {
            if (visible)
            {
                _loading.Text = string.Empty;
            }
            _loading.Visible = visible;
            _loading.Refresh();
        }

        public override void SetLoadTexttWithNewLine(string text)
        {
            // Appends one line per call: calls with "A" then "B" leave "A", newline, "B", newline;
            // the label is 60 pixels high, so long progress lists are cut off.
            _loading.Text += text + Environment.NewLine;
            _loading.Refresh();
        }

        #endregion IPersonOperationEditView

        /// <summary>
        /// An empty properties array is passed on as null; the view model is kept in _model and
        /// watched for property changes before the form fills.
        /// </summary>
        protected override IAbstractEditViewModel<PersonView> CreateEditViewModel(ExecuteType executeType, PersonView item, object[] properties)
        {
            _model = new PersonOperationViewModel(executeType, item, this, properties.Length == 0 ? null : properties);
            _model.PropertyChanged += ModelPropertyChanged;
            return _model;
        }

        /// <summary>
        /// Runs on the form's Load event, after CreateEditViewModel has made _model; reading
        /// Number.Value requires the person to have a number.
        /// </summary>
        private void FillForm()
        {
            PersonView person = _model.Model;
            // Runs first because the title, summary, certificate caption and colour read below
            // come from what the model has just laid out.
            _model.FillingLayout(person.Number.Value, DateTime.Now);
            _model.CheckPassportFields();
            TitleForm();
            ShowPerson();
            _summury.Text = _model.PersonSummury;
            _edit.Enabled = _model.EditCommand.IsEnabled;
            _photo.ViewModel = _model.ImageControlModel2;
            _photo.Visible = _model.ImageControlModel2 != null;
            _tabs.TabPages[CertificateTabIndex].Text = _model.LabelCertificateTab;
            // The colour comes as a name (for example "Red") and is resolved with Color.FromName.
            _tabs.TabPages[CertificateTabIndex].ForeColor = Color.FromName(_model.ColorTabCertificate);

            // Each loader captures this person; tab 11 (static label) and tab 13 (certificate
            // pages, loaded by ShowCertificatePage) have no entry.
            _tabLoaders[0] = () =>
            {
                // The machine registration view model is also stored on the card view model, so
                // the card can reach the list it shows.
                _model.CarRegistrationOperationDataViewModel = TabViewModel(new CarDataControlViewModel(_car, person));
                _car.ViewModel = _model.CarRegistrationOperationDataViewModel;
                _tempRegistration.ViewModel = TabViewModel(new CarTempRegistrationOperationDataViewModel(_tempRegistration, person));
                _transit.ViewModel = TabViewModel(new TransitIssuanceDataViewModel(_transit, person));
                _checkupOther.ViewModel = TabViewModel(new CheckupOtherInspectorateDataViewModel(_checkupOther, person));
            };
            _tabLoaders[1] = () => _attraction.ViewModel = TabViewModel(new AttractionRegistrationOperationDataViewModel(_attraction, person));
            // The operations list uses the card view model's own view model, so it is not
            // registered for disposal here.
            _tabLoaders[2] = () => _operationData.ViewModel = _model.OperationDataViewModel;
            _tabLoaders[3] = () =>
            {
                _violation.ViewModel = TabViewModel(new AdministrativeViolationDataViewModel(_violation, person));
                _presentment.ViewModel = TabViewModel(new PresentmentDataViewModel(_presentment, person));
                _admonishment.ViewModel = TabViewModel(new AdministrativeAdmonishmentDataViewModel(_admonishment, person));
                // The caption is set once, when the tab is first loaded: with 2 unpaid violations
                // it reads "Правонарушения (неоплачено: 2)".
                _tabs.TabPages[3].Text = string.Format("Правонарушения (неоплачено: {0})", _model.CountAdministrativeViolationUnpaid);
            };
            _tabLoaders[4] = () => _prescription.ViewModel = TabViewModel(new AdministrativePrescriptionDataViewModel(_prescription, person));
            _tabLoaders[5] = () => _payment.ViewModel = TabViewModel(new PaymentDocumentDataViewModel(_payment, person));
            _tabLoaders[6] = () => _gisgmpPayment.ViewModel = TabViewModel(new GISGMPPaymentDataViewModelControl(_gisgmpPayment, person));
            _tabLoaders[7] = () => _gisgmpCharge.ViewModel = TabViewModel(new GISGMPChargeDataViewModelControl(_gisgmpCharge, person));
            _tabLoaders[8] = () => _gisgmpQuittance.ViewModel = TabViewModel(new GISGMPQuittanceDataViewModel(_gisgmpQuittance, person));
            _tabLoaders[9] = () => _gisgmpRefund.ViewModel = TabViewModel(new GISGMPRefundDataViewModelControl(_gisgmpRefund, person));
            _tabLoaders[10] = () => _restriction.ViewModel = TabViewModel(new PersonRestrictionDataViewModel(_restriction, person));
            _tabLoaders[12] = () => _taxi.ViewModel = TabViewModel(new TaxiOperationDataViewModel(_taxi, person));
            _tabLoaders[14] = () => _equipment.ViewModel = TabViewModel(new EquipmentDataViewModel(_equipment, person));
            _tabLoaders[15] = () =>
            {
                _revisionScheduled.ViewModel = TabViewModel(new RevisionScheduledDataViewModel(_revisionScheduled, person));
                _revisionUnscheduled.ViewModel = TabViewModel(new RevisionUnscheduledDataViewModel(_revisionUnscheduled, person));
            };

            // Setting SelectedIndex to the value it already has raises no SelectedIndexChanged, so
            // when the saved tab is already selected (0 on a fresh form with saved tab 0) ShowTab
            // is called directly; otherwise the assignment below triggers it.
            if (_tabs.SelectedIndex == _model.SelectedTabIndex)
            {
                ShowTab(_model.SelectedTabIndex);
            }
            _tabs.SelectedIndex = _model.SelectedTabIndex;
        }

        /// <summary>Makes the tab's list on its first showing; the certificate tab loads its shown page each time.</summary>
        private void ShowTab(int index)
        {
            if (_model == null)
            {
                return;
            }
            // The chosen index is stored on the view model, which is where FillForm reads the tab
            // to reopen.
            _model.SelectedTabIndex = index;
            Action load;
            if (_tabLoaders.TryGetValue(index, out load))
            {
                // The entry is removed before it runs, so a tab's loader runs at most once, even
                // if it throws, and a later selection of the same tab only switches to it.
                _tabLoaders.Remove(index);
                load();
            }
            if (index == CertificateTabIndex)
            {
                ShowCertificatePage();
            }
        }

        /// <summary>Has the card's view model make (or reload) the list of the certificate page shown.</summary>
        private void ShowCertificatePage()
        {
            // The inner tab control can change its page while another outer tab is shown; nothing
            // loads until the certificate tab itself is visible.
            if (_model == null || _tabs.SelectedIndex != CertificateTabIndex)
            {
                return;
            }
            _model.SelectedCertificateTabIndex = _certificateTabs.SelectedIndex;
            // SelectedIndex picks the matching CertificatePages entry, for example page 2
            // (Разрешения) loads TimeResolutionIssue.
            _model.LoadViewModelForCertificateTab(CertificatePages[_certificateTabs.SelectedIndex]);
            // All five controls are rebound from the model each time, so a page receives whatever
            // view model the model holds for it, including one made on an earlier visit.
            _certificate.ViewModel = _model.CertificateIssueDataViewModel;
            _tempCertificate.ViewModel = _model.TemptCertificateIssueDataViewModel;
            _timeResolution.ViewModel = _model.TimeResolutionIssieOperationDataViewModel;
            _educationDocument.ViewModel = _model.EducationDocumentDataViewModel;
            _gibddDeprivation.ViewModel = _model.GibddDeprivationDataViewModel;
        }

        /// <summary>Edits the person through the card's edit command, then shows the data copied back.</summary>
        private void EditPerson()
        {
            // The header and title are redrawn from the model after the command returns, whether
            // or not the person was changed.
            _model.EditCommand.Execute(null);
            ShowPerson();
            TitleForm();
        }

        private void ShowPerson()
        {
            // Builds six text lines: name with number and version (", неактивна" is appended for
            // an inactive person), group and activity type, birth and identity document for a
            // physical person or organisation form otherwise, then tax numbers, address and phone.
            PersonView p = _model.Model;
            var lines = new List<string>
            {
                string.Format("{0}   (№ {1}, версия {2}{3})", p.Name, p.Number, p.Version, p.IsActive ? "" : ", неактивна"),
                string.Format("{0}; вид деятельности: {1}", p.PersonGroupName, _model.ActivityTypeName),
                p.IsPhysical
                    ? string.Format("Дата рождения: {0:dd.MM.yyyy}; документ: {1}, выдан {2} {3:dd.MM.yyyy}", p.BirthDate, p.IdentityDocument, p.IdentityDocumentIssued, p.IdentityDocumentIssueDate)
                    : string.Format("Организационно-правовая форма: {0}", _model.PersonOrganizationTypeName),
                string.Format("ИНН: {0}   ОГРН: {1}   КПП: {2}", p.Inn, p.Ogrn, p.Kpp),
                "Адрес: " + p.Address,
                "Телефон: " + p.PhoneNumber
            };
            _person.Text = string.Join(Environment.NewLine, lines);
        }

        private void ModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are matched as strings, so renaming LabelCertificateTab or
            // PersonSummuryView in the view model silently stops these updates.
            if (e.PropertyName == "LabelCertificateTab")
            {
                _tabs.TabPages[CertificateTabIndex].Text = _model.LabelCertificateTab;
                _tabs.TabPages[CertificateTabIndex].ForeColor = Color.FromName(_model.ColorTabCertificate);
            }
            else if (e.PropertyName == "PersonSummuryView")
            {
                // The event is named PersonSummuryView, but the text shown is read from
                // PersonSummury.
                _summury.Text = _model.PersonSummury;
            }
        }

        /// <summary>
        /// Registers the view model for disposal on close and returns the same instance, so it can
        /// be assigned inline in the loaders.
        /// </summary>
        private T TabViewModel<T>(T viewModel) where T : IDisposable
        {
            _tabViewModels.Add(viewModel);
            return viewModel;
        }

        /// <summary>
        /// Wraps several list controls in a nested tab control, one page per caption and control
        /// pair, in the order given.
        /// </summary>
        private static TabControl Pages(params Tuple<string, Control>[] pages)
        {
            var tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (var page in pages)
            {
                AddTab(tabs, page.Item1, page.Item2);
            }
            return tabs;
        }

        private static void AddTab(TabControl tabs, string caption, Control content)
        {
            var page = new TabPage(caption);
            // The content is set to fill before it is placed on the page; a control has only one
            // parent, so each control is passed here only once.
            content.Dock = DockStyle.Fill;
            page.Controls.Add(content);
            tabs.TabPages.Add(page);
        }
    }
}
