/*
 * Backs a view that lists the SMEV queries for one inspected person and sends new ones. The
 * constructor takes the INN, OGRN, person id and inspector id, loads the person and the query
 * list, and then fills ten result properties by calling LoadResultQueries once and then every 10
 * seconds from a timer. Each command handler asks the view for any input it needs, sends one
 * request through a new SMEVAgent and stores the returned SMEVQuestion in its result property,
 * whose setter raises PropertyChanged. The timer and the command handlers write to the same result
 * properties, and Dispose stops the timer.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts.SMEV;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.SMEV;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.SMEV;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Operation.Properties;
using IS.DaldeNia.UI.Operation.SMEVServiceReference;

namespace IS.DaldeNia.UI.Operation.SMEV.ViewModel
{
    /// <summary>
    ///   Модель представления запросов СМЭВ
    /// </summary>
    public partial class SMEVQuestionDataViewModel : AbstractDataViewModel<SMEVQuestion, DAL.SMEV.SMEVQuestionDAO, IDataSMEV>
    {

        #region Fields

        /// <summary>
        /// ИНН проверяемого лица
        /// </summary>
        private string _person_INN;

        /// <summary>
        ///  ОГРН проверяемого лица
        /// </summary>
        private string _person_OGRN;

        /// <summary>
        /// Идентификатор проверяемого лица
        /// </summary>
        private long _person_Id;

        /// <summary>
        /// Идентификатор проверяющего
        /// </summary>
        private long _inspector_Id;
     
        /// <summary>
        /// Инициализация завершена
        /// </summary>
        private bool _isInitialize;

        /// <summary>
        /// Loaded in the constructor from _person_Id. Its runtime type, JuridicalPerson or
        /// PhysicalPerson, decides which registration number is sent (Ogrn or Ogrnip), whether FNS
        /// lookups are marked as juridical, and whether the FNS division requests are allowed.
        /// </summary>
        public Person _person;

        /// <summary>
        /// Drives the periodic LoadResultQueries calls; it is created in the constructor and
        /// disposed in Dispose.
        /// </summary>
        private Timer _timer;
        #endregion

        #region Конструктор

        /// <summary>
        ///   Конструктор
        /// </summary>
        /// <param name="view">Представление, для которого создается модель</param>
        /// <param name="properties">Параметры</param>
        public SMEVQuestionDataViewModel(IDataSMEV view, object[] properties)
            : base(view)
        {
            // properties must hold exactly four values in this order: INN (string), OGRN (string),
            // person id (long) and inspector id (long).
            const string errorParamContent = "Передан неверный набор параметров.";
            Trace.Assert(properties.Length == 4, errorParamContent);

            // Null INN or OGRN becomes an empty string before the type checks, because `null is
            // string` is false and would fail the assert.
            if (properties[0] == null)
                properties[0] = string.Empty;

            if (properties[1] == null)
                properties[1] = string.Empty;

            Trace.Assert(properties[0] is string, "Ошибка передачи ИНН.");
            Trace.Assert(properties[1] is string, "Ошибка передачи ОГРН.");
            // Trace.Assert does not stop execution. A boxed int passed here, for example 5, fails
            // this check, and the unboxing cast to long below then throws InvalidCastException.
            Trace.Assert(properties[2] is long, "Ошибка передачи идентификатора лица.");
            Trace.Assert(properties[3] is long, "Ошибка передачи идентификатора пользователя.");

            // Сохраняем основные параметры
            _person_INN = (string) properties[0];
            _person_OGRN = (string) properties[1];
            _person_Id = (long) properties[2];
            _inspector_Id = (long) properties[3];

            // The RefreshCollection(item) override ignores every call until this flag is set, so
            // it must be set after the ids are stored and before the refresh below.
            _isInitialize = true;

            _person = GetDAO<PersonDAO>().GetById(_person_Id);

            RefreshCollection();

            // Loads the results once right away, so the panels are filled without waiting for the
            // first timer tick.
            LoadResultQueries();
             // The callback runs on a thread-pool thread. Any exception from a polling pass is
             // caught and dropped, so one failed pass neither ends the process nor stops later
             // ticks.
             _timer= new Timer(o =>
                                   {
                                       try
                                       {
                                           LoadResultQueries();
                                       }
                                       catch (Exception)
                                       {

                                       }
                                       ;
                                   });
            // A timer built with only a callback does not fire until Change is called. Here the
            // first tick comes after 10 000 ms and then every 10 000 ms.
            _timer.Change(10000, 10000);
            // The return value of GetInfo, if it has one, is not kept.
            new IS.DaldeNia.DAL.SMEV.SMEVAgent().GetInfo();

        }

        /// <summary>
        /// Formats Current.CertDate as dd.MM.yyyy with two-digit day and month.
        /// </summary>
        public string CertificateDate
        {
            get
            {
                // Only a certificate whose date has passed (IsNotValidCertificateDate) is reported as expired.
                if(Current.IsNotValidCertificateDate)
                return string.Format("{0:dd.MM.yyyy} истек",Current.CertDate);
                return string.Format("{0:dd.MM.yyyy}", Current.CertDate);
            }
        }

        /// <summary>
        /// The version is shown with a dot as decimal separator even under a culture that prints a
        /// comma, so 2,1 becomes "2.1". "..." is shown while no version is known.
        /// </summary>
        public string VersionService
        {
            get
            {
                if (Current.VersionSMEVService.HasValue)
                    return Current.VersionSMEVService.ToString().Replace(",",".");
                return "...";
            }
        }

        /// <summary>
        /// Empty while the service version is valid. Otherwise the message shows the required and
        /// current versions; the current version here is printed without the comma-to-dot
        /// replacement.
        /// </summary>
        public string DescriptionVersionService
        {
            get
            {
                if (!Current.IsValidVersionSMEVService)
                    return
                        string.Format("Для работы запросов СМЭВ необходима версия {0}. Текущая версия {1}",
                                      Current.ValidVersionSMEVService, Current.VersionSMEVService);
                return string.Empty;
            }
        }

        /// <summary>
        /// Passed as the last argument of FNSRequestFull in GetFNSFull; GetFNS does not use it.
        /// </summary>
        public bool  FNSSMEV3 { get; set; }

        public bool  MVDSMEV3 { get; set; }

        /// <summary>
        /// Passed as smev3 to FederalLicenseRequest in GetEducationalSupervision.
        /// </summary>
        public bool  FederalLicenseSMEV3 { get; set; }

        /// <summary>
        /// Shared by GetCertificate and GetDeclaration, which both pass it as smev3.
        /// </summary>
        public bool  AccreditationSMEV3 { get; set; }

        #endregion

        /// <summary>
        /// For each of ten query types, fetches the latest stored query for this person. A null
        /// result leaves the current property as it is. A property is replaced only when it is
        /// empty or its ResultText differs, and only then is the query marked as shown. A fetched
        /// object with the same text therefore raises no PropertyChanged and is not marked again.
        /// Only the FNS and FNSFull lookups pass the juridical flag; the rest pass null.
        /// </summary>
        private void LoadResultQueries()
        {
            SMEVQuestion item = Client.GetLastOnType(SMEVQuestionTypeEnum.FNS, _person is JuridicalPerson,
                                                     _person_Id);
            if (item != null)
            {
                if (FNS == null || FNS.ResultText != item.ResultText)
                {
                    FNS = item;
                    Client.SetShowedById(item.Id);
                }
            }
            item = Client.GetLastOnType(SMEVQuestionTypeEnum.FNSFull,
                                        _person is JuridicalPerson, _person_Id);
            if (item != null)
            {
                if (FNSFull == null || FNSFull.ResultText != item.ResultText)
                {
                    FNSFull = item;
                    Client.SetShowedById(item.Id);
                }
            }
            item = Client.GetLastOnType(SMEVQuestionTypeEnum.AdministateViolation, null, _person_Id);
            if (item != null)
            {
                if (AdministrateViolation == null || AdministrateViolation.ResultText != item.ResultText)
                {
                    AdministrateViolation = item;
                    Client.SetShowedById(item.Id);
                }
            }
            item = Client.GetLastOnType(SMEVQuestionTypeEnum.Accreditation, null, _person_Id);
            if (item != null)
            {
                if (CertificateResult == null || CertificateResult.ResultText != item.ResultText)
                {
                    CertificateResult = item;
                    Client.SetShowedById(item.Id);
                }
            }
            item = Client.GetLastOnType(SMEVQuestionTypeEnum.Declaring, null, _person_Id);
            if (item != null)
            {
                if (DeclarationResult == null || DeclarationResult.ResultText != item.ResultText)
                {
                    DeclarationResult = item;
                    Client.SetShowedById(item.Id);
                }
            }
            // The FederalLicense type feeds EducationalSupervision, the same property that
            // GetEducationalSupervision fills.
            item = Client.GetLastOnType(SMEVQuestionTypeEnum.FederalLicense, null, _person_Id);
            if (item != null)
            {
                if (EducationalSupervision == null || EducationalSupervision.ResultText != item.ResultText)
                {
                    EducationalSupervision = item;
                    Client.SetShowedById(item.Id);
                }
            }
            item = Client.GetLastOnType(SMEVQuestionTypeEnum.RosRegister, null, _person_Id);
            if (item != null)
            {
                if (RosRegister == null || RosRegister.ResultText != item.ResultText)
                {
                    RosRegister = item;
                    Client.SetShowedById(item.Id);
                }
            }
            // The Balance type feeds the Payments property.
            item = Client.GetLastOnType(SMEVQuestionTypeEnum.Balance, null, _person_Id );
            if (item != null)
            {
                if (Payments == null || Payments.ResultText != item.ResultText)
                {
                    Payments = item;
                    Client.SetShowedById(item.Id);
                }
            }
            item = Client.GetLastOnType(SMEVQuestionTypeEnum.RegistrationRFLicense, null, _person_Id);
            if (item != null)
            {
                if (FnsDivisionRegistration == null || FnsDivisionRegistration.ResultText != item.ResultText)
                {
                    FnsDivisionRegistration = item;
                    Client.SetShowedById(item.Id);
                }
            }
            item = Client.GetLastOnType(SMEVQuestionTypeEnum.DeregistrationRFLicense, null, _person_Id);
            if (item != null)
            {
                if (FnsDivisionDeregistration == null || FnsDivisionDeregistration.ResultText != item.ResultText)
                {
                    FnsDivisionDeregistration = item;
                    Client.SetShowedById(item.Id);
                }
            }
        }

        #region Обработка двойного щелчка

        /// <summary>
        /// Обработка двойного щелчка
        /// </summary>
        public override void DataGridDoubleClick()
        {
            // Does nothing when no row is selected.
            if (SelectedItem != null)
                _view.ShowQuery(SelectedItem);
        }

        #endregion

        #region Панель инструментов

        protected override void CreateToolBar()
        {
            // Clears existing bars first, so a repeated call rebuilds the toolbar instead of
            // adding a second bar.
            base.Bars.Clear();

            var bar1 = new BarModel();
            Bars.Add(bar1);

            bar1.Commands.Add(RefreshCommand);
            bar1.Commands.Add(PrintResponseCommand);

            // Visibility is applied only after the commands are added, and OnToolbarCreated is
            // raised last.
            ChangeToolbarVisibility();

            OnToolbarCreated();
        }

        /// <summary>
        /// Команда печати ответа
        /// </summary>
        private MyCommand PrintResponseCommand
        {
            get
            {
                // Each read builds a new command object with its own glyphs and caption.
                return new MyCommand(PrintResponse, true)
                                {
                                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"),
                                    SmallGlyph =  BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png"),
                                    Caption = "Печать ответа"
                                };
            }
        }

        /// <summary>
        /// Печать ответа запроса
        /// </summary>
        private void PrintResponse()
        {
            // Prints the selected query by its id, using the template type taken from
            // ClientOptionManager.
            if (SelectedItem != null)
                SMEVPrintManager.PrintResponse(SelectedItem.Id, ClientOptionManager.TemplatesType);
        }

        #endregion

        #region Обновление коллекции

        protected override void RefreshCollection(SMEVQuestion item)
        {
            // Merges the person's queries from Client.GetAll into DataCollection. Before
            // _isInitialize is set, calls do nothing, because _person_Id is not yet stored.
            if (_isInitialize)
                CollectionHelper.Refresh(DataCollection, Client.GetAll(_person_Id), item);
        }

        #endregion

        #region Команды

        public ICommand EducationalSupervisionCommand
        {
            // Each read of these command properties creates a new RelayCommand bound to the
            // handler.
            get { return new RelayCommand(GetEducationalSupervision); }
        }

        private void GetEducationalSupervision()
        {
            // The view is given the person's INN plus the Ogrn of a juridical person or the Ogrnip
            // of a physical person, or an empty string for any other type.
            var parameters = _view.GetFederalLicenseParammetrs(_person.Inn,
                                                               _person is JuridicalPerson
                                                                   ? (_person as JuridicalPerson).Ogrn
                                                                   : _person is PhysicalPerson
                                                                         ? (_person as PhysicalPerson).Ogrnip
                                                                         : string.Empty);

            // The request is sent only when the view returns exactly two non-blank values, which
            // are forwarded in the order returned. Otherwise nothing is sent and
            // EducationalSupervision keeps its value. Unlike the other handlers, this one does not
            // switch the cursor.
            if (parameters.Count() == 2 && !string.IsNullOrWhiteSpace( parameters[0]) && !string.IsNullOrWhiteSpace(parameters[1]))
            {
               
                    EducationalSupervision = new SMEVAgent().FederalLicenseRequest(parameters[0], parameters[1],
                                                                                   _inspector_Id, _person_Id,smev3:FederalLicenseSMEV3);
                
            }
            
        }

        public SMEVQuestion EducationalSupervision
        {
            get { return _educationalSupervision; }
            set
            {
                _educationalSupervision = value;
                OnPropertyChanged(() => EducationalSupervision);
            }
        }

        public ICommand CertificateCommand
        {
            get { return new RelayCommand(GetCertificate); }
        }

        public ICommand DeclarationCommand
        {
            get { return new RelayCommand(GetDeclaration); }
        }


        public ICommand FNSCommand
        {
            get { return new RelayCommand(GetFNS); }
        }

        public ICommand FNSFullCommand
        {
            get { return new RelayCommand(GetFNSFull); }
        }
       
        public ICommand AdmViolationCommand
        {
            get { return new RelayCommand(GetAdmViolation); }
        }

        public ICommand PaymentsCommand
        {
            get { return new RelayCommand(GetPayment); }
        }

        public ICommand FnsDivisionRegistrationCommand
        {
            get { return new RelayCommand(GetFnsDivisionRegistration); }
        }

        public ICommand FnsDivisionDeregistrationCommand
        {
            get { return new RelayCommand(GetFnsDivisionDeregistration); }
        }

        /// <summary>
        /// Backing fields for the bindable properties below; each setter raises PropertyChanged.
        /// </summary>
        private string _certificateNumber;
        private SMEVQuestion _payments;
        private SMEVQuestion _certificateResult;
        private SMEVQuestion _FNS;
        private SMEVQuestion _FNSFull;
        private SMEVQuestion _declarationResult;
        private SMEVQuestion _educationalSupervision;
        private SMEVQuestion _administrateViolation;
        private SMEVQuestion _rosRegister;
        private SMEVQuestion _fnsDivisionRegistration;
        private SMEVQuestion _fnsDivisionDeregistration;
        private string _declarationNumber;

        private void GetFNS()
        {
            // SetDefaultCursor runs in finally, so the cursor is restored even when the request
            // throws.
            try{
            _view.SetWaitCursor();

                    // Uses the INN and OGRN passed to the constructor, not those of the loaded
                    // person. The OGRNIP argument is filled only for a physical person.
                    FNS = new SMEVAgent().FNSRequest(_person is JuridicalPerson, _inspector_Id, _person_Id, string.Empty, _person_INN,
                                                     _person_OGRN, _person is PhysicalPerson ? (_person as PhysicalPerson).Ogrnip : string.Empty);

            }
            finally
            {
                _view.SetDefaultCursor();
            }
        }

        private void GetFNSFull()
        {
            try
            {
                _view.SetWaitCursor();



                // Same arguments as GetFNS, plus FNSSMEV3.
                FNSFull = new SMEVAgent().FNSRequestFull(_person is JuridicalPerson, _inspector_Id, _person_Id,
                                                         string.Empty, _person_INN,
                                                         _person_OGRN,
                                                         _person is PhysicalPerson
                                                             ? (_person as PhysicalPerson).Ogrnip
                                                             : string.Empty, FNSSMEV3);
                
                  


            }
            finally
            {
                _view.SetDefaultCursor();
            }
        }

        /// <summary>
        /// True only while GetCertificate runs, including while the view supplies the number
        /// through GetNumber.
        /// </summary>
        public bool  IsCertificate { get; set; }

        private void GetCertificate()
        {
            IsCertificate = true;
            // A blank number skips the request, and CertificateResult keeps its value.
            CertificateNumber = _view.GetNumber;
            if (!string.IsNullOrWhiteSpace(CertificateNumber))
            {
                try
                {
                    _view.SetWaitCursor();
                    // The fourth argument is false here and true in GetDeclaration. Apart from the
                    // number and the property that gets the result, this is the only difference
                    // between the two requests.
                    CertificateResult =
                        new SMEVAgent().AccreditationeRequest(CertificateNumber, _inspector_Id, _person_Id, false,smev3:AccreditationSMEV3);
                }
                finally
                {
                    _view.SetDefaultCursor();
                }
            }
            IsCertificate = false;
        }

        private void GetDeclaration()
        {
            // A blank number skips the request, as in GetCertificate. IsCertificate stays false
            // here.
            DeclarationNumber = _view.GetNumber;
            if (!string.IsNullOrWhiteSpace(DeclarationNumber))
            {
                try
                {
                    _view.SetWaitCursor();
                    DeclarationResult = new SMEVAgent().AccreditationeRequest(DeclarationNumber, _inspector_Id,
                                                                              _person_Id, true, smev3: AccreditationSMEV3);
                    
                }
                finally
                {
                    _view.SetDefaultCursor();
                }
            }
        }

        private void GetFnsDivisionRegistration()
        {
            try
            {
                // Only juridical persons may send this request. For any other person the message
                // is shown and the method returns. The finally block still calls SetDefaultCursor,
                // even though the wait cursor was never set.
                if (!(_person is JuridicalPerson))
                {
                    _view.ShowMessage("Запрос разрешен только для юр. лиц.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                _view.SetWaitCursor();
                
                // Takes the inspector and inspectorate ids from Current, not from _inspector_Id.
                FnsDivisionRegistration = new SMEVAgent().FnsDivisionSendMessage(FnsDivisionRequestTypeEnum.RegistrationRFLicense, _person_Id, Current.Inspector_Id, Current.Inspectorate_Id);
            }
            finally
            {
                _view.SetDefaultCursor();
            }
        }

        private void GetFnsDivisionDeregistration()
        {
            try
            {
                // Same juridical-only rule as the registration request.
                if (!(_person is JuridicalPerson))
                {
                    _view.ShowMessage("Запрос разрешен только для юр. лиц.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                _view.SetWaitCursor();
                   
                FnsDivisionDeregistration = new SMEVAgent().FnsDivisionSendMessage(FnsDivisionRequestTypeEnum.DeregistrationRFLicense, _person_Id, Current.Inspector_Id, Current.Inspectorate_Id);
            }
            finally
            {
                _view.SetDefaultCursor();
            }
        }
        #endregion

        public override void Dispose()
        {
            // Stops the polling timer before the base class is disposed.
            _timer.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// Set from the view's GetNumber in GetCertificate.
        /// </summary>
        public string CertificateNumber
        {
            get{return _certificateNumber ;}
            set
            {
                _certificateNumber = value;
                OnPropertyChanged(() => CertificateNumber);
            }
        }

        public SMEVQuestion Payments
        {
            get { return _payments; }
            set
            {
                _payments = value;
                OnPropertyChanged(() => Payments);
            }
        }

        public SMEVQuestion CertificateResult
        {
            get { return _certificateResult; }
            set
            {
                _certificateResult = value;
                OnPropertyChanged(() => CertificateResult);
            }
        }
        public SMEVQuestion FNS
        {
            get { return _FNS; }
            set
            {
                _FNS = value;
                OnPropertyChanged(() => FNS);
            }
        }

        public SMEVQuestion FNSFull
        {
            get { return _FNSFull; }
            set
            {
                _FNSFull = value;
                OnPropertyChanged(() => FNSFull);
            }
        }
        public SMEVQuestion DeclarationResult
        {
            get { return _declarationResult; }
            set
            {
                _declarationResult = value;
                OnPropertyChanged(() => DeclarationResult);
            }
        }
        public SMEVQuestion AdministrateViolation
        {
            get { return _administrateViolation; }
            set
            {
                _administrateViolation = value;
                OnPropertyChanged(() => AdministrateViolation);
            }
        }
        public SMEVQuestion RosRegister
        {
            get { return _rosRegister; }
            set
            {
                _rosRegister = value;
                OnPropertyChanged(() => RosRegister);
            }
        }

        public SMEVQuestion FnsDivisionRegistration
        {
            get { return _fnsDivisionRegistration; }
            set
            {
                _fnsDivisionRegistration = value;
                OnPropertyChanged(() => FnsDivisionRegistration);
            }
        }

        public SMEVQuestion FnsDivisionDeregistration
        {
            get { return _fnsDivisionDeregistration; }
            set
            {
                _fnsDivisionDeregistration = value;
                OnPropertyChanged(() => FnsDivisionDeregistration);
            }
        }


        /// <summary>
        /// Set from the view's GetNumber in GetDeclaration.
        /// </summary>
        public string DeclarationNumber
        {
            get { return _declarationNumber; }
            set 
            { 
                _declarationNumber = value;
                OnPropertyChanged(() => DeclarationNumber);
            }
        }
    }
}
