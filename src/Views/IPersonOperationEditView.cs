using System;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Attraction.Views;
using IS.DaldeNia.UI.Certificate.Views;
using IS.DaldeNia.UI.GISGMP.WinControls;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Stealing.Views;
using IS.DaldeNia.UI.AdministrativeViolation.Views;
using IS.DaldeNia.UI.Equipment.Views;
using IS.DaldeNia.UI.Revision.Views;


namespace IS.DaldeNia.UI.Operation.Views
{
    /// <summary>
    /// Person card view; each property exposes one data tab or form for a single person's
    /// operations.
    /// </summary>
    public interface IPersonOperationEditView : IEditView
    {
        // выполнить запрос информации по автомобилю
        IExecutableForm<CarView> ShowCarInfo { get; }

        // данные о временно выданном ВУ
        ICertificateOperation TempCertificateIssueDataView { get; }

        //данные о выдаче ВУ
        ICertificateOperation CertificateIssueDataView { get; }

        //данные о лишении ГИБДД
        IGibddDeprivationDataView GibddDeprivationDataView { get; }

        // данные о регистрации в ГИБДД
        ICarDataControlView CarRegistrationOperationDataView { get; }

        // данные о  посещ. СТО по профил.треб.
        IAttractionDataView AttractionRegistrationOperationDataView { get; }

        // данные об операциях с ТС
        IOperationDataView<Core.Data.Taxi> TaxiOperationDataView { get; }

        // данные о регистрации оперций для ВПрег/ПрервРег
        ITempRegistrationOperationDataView TempRegistrationDataView { get; }

        // данные об административ.делах
        IAdministrativeViolationDataView AdministrativeViolationDataView { get; }

        // данные об адм.наказ.
        IAdministrativePrescriptionDataView AdministrativePrescriptionDataView { get; }

        // данные об протоколе о пресечении
        IPresentmentDataView PresentmentDataView { get; }

        // данные о вынесении устного замечания
        IAdministrativeAdmonishmentDataView AdministrativeAdmonishmentDataView { get; }

        // данные о реализации (сделки)
        IOperationDataWithTradingIssueView OperationDataView { get; }

        // данные о заседании комиссии
        IOperationDataView<TimeResolutionIssueOperation> TimeResolutionIssueOperationDataView { get; }

        // данные об учебных документах ВУ
        IOperationDataView<Core.Data.EducationDocument> EducationDocumentDataView { get; }

        // данные о выставленной счет.-фактуре по операции
        IOperationDataView<PersonPaymentView> PaymentDocumentDataView { get; }

        // данные о транзитном выпуске ОПС
        IOperationDataView<TransitIssuance> TransitIssuanceDataView { get; }

        /// <summary>
        /// Separate forms for physical and juridical persons, since the two entity types differ.
        /// </summary>
        IExecutableForm<PhysicalPerson> PhysicalPersonEditForm { get; }

        IExecutableForm<JuridicalPerson> JuridicalPersonEditForm { get; }

        // данные о выставленной счет.-фактуре по операции
        GISGMPPaymentDataWinControl GISGMPPaymentDataView { get; }

        // данные об осмотрах в ДОГА
        IOperationDataView<TempRegistrationOperation> CheckupOtherInspectorateDataViewModel { get; }

        /// <summary>
        /// These three also use the ViewModel suffix but are view interfaces from the Equipment and
        /// Revision modules.
        /// </summary>
        IEquipmentDataView EquipmentDataViewModel { get; }

        IRevisionScheduledDataView RevisionScheduledDataViewModel { get; }

        IRevisionUnscheduledDataView RevisionUnscheduledDataViewModel { get; }

        // Обновляет список действий физлица в связи начислением ЭПУ операции
        void ShowPersonGISGMPIdentifier(Int64 id);

        // Обновляет заголовок формы
        void TitleForm();

        // Оплата для выбранной операции
        IExecutableDataForm<GISGMPPayment> GISGMPPaymentOnPerson { get; }

        // Передача информационных сообщений
        IExecutableDataForm<Platform.Core.Data.USMTInformationMessageView> USMTRegisterInformation { get; }

        /// <summary>
        /// Data view for restrictions placed on the person.
        /// </summary>
        IPersonRestrictionDataView PersonRestrictionView { get; }
    }
}
