namespace IS.DaldeNia.Platform.Core.Data.Enum
{
    /// <summary>
    /// A page of the person card, or the register a person card is opened from. The card's own names (the first
    /// group) are its tabs, numbered by PersonOperationViewModel.GetPageIndex, and the pages of its certificate tab.
    /// The names the callers pass are aliases of the tab they open: the person register turns its "open on tab"
    /// combo (PersonDataWinForm.Designer.cs:1082-1091) into the values at PersonDataViewModel.cs:290-299, so each of
    /// those values is the tab the combo's caption at that place names.
    /// </summary>
    public enum PersonOperationPage
    {
        /// <summary>Machines: registration, temporary registration, transit, checkups elsewhere.</summary>
        CarOperation,
        AttractionOperation,
        /// <summary>The person and the journal of the person's operations (the main tab).</summary>
        Owner,
        AdministrativeViolation,
        AdministrativePrescription,
        Payment,
        GISGMPPayment,
        GISGMPCharge,
        GISGMPQuittance,
        GISGMPRefund,
        StolenCar,
        OSAGOInsurance,
        TaxiOperation,
        /// <summary>The certificate tab, on its first page (driving certificates).</summary>
        CertificateIssueDate,
        TempCertificateIssueDate,
        TimeResolutionIssue,
        EducationDocument,
        StealingDeprivationOperation,

        /// <summary>Register combo "Лицо".</summary>
        AllPersons = Owner,
        /// <summary>Register combo "Удостоверение".</summary>
        PhysicalPerson = CertificateIssueDate,
        /// <summary>Register combo "Регистрация".</summary>
        JuridicalPerson = CarOperation,
        /// <summary>Register combo "Временная регистрация" (a page of the machines tab).</summary>
        LetterControl = CarOperation,
        /// <summary>Register combo "Операции".</summary>
        PrintingDocument = Owner,
        /// <summary>Register combo "Правонарушения".</summary>
        GuardControl = AdministrativeViolation,
        /// <summary>Register combo "Транзит" (a page of the machines tab).</summary>
        GuardControlByGibdd = CarOperation,
        /// <summary>Register combo "Платежи".</summary>
        UTMLimitationByFSSPControl = Payment,
        /// <summary>The certificate tab.</summary>
        Certificate = CertificateIssueDate,
        /// <summary>The SMEV register's "Операции лица": the person's main tab.</summary>
        SMEVQuestionAndAnswer = Owner,
        /// <summary>Machine registers (USMT screens).</summary>
        Registration = CarOperation,
        Checkup = CarOperation,
        /// <summary>Operation registers.</summary>
        RegisterOperation = Owner,
        OtherOperationData = Owner
    }
}
