namespace IS.DaldeNia.Platform.Core.Data.Enum
{
    /// <summary>
    /// A page of the person card, or the register a person card is opened from.
    /// </summary>
    public enum PersonOperationPage
    {
        AllPersons,
        PhysicalPerson,
        JuridicalPerson,
        LetterControl,
        PrintingDocument,
        GuardControl,
        GuardControlByGibdd,
        UTMLimitationByFSSPControl,
        AdministrativeViolation,
        AdministrativePrescription,
        Certificate,
        CertificateIssueDate,
        TempCertificateIssueDate,
        TimeResolutionIssue,
        EducationDocument,
        Owner,
        Registration,
        CarOperation,
        AttractionOperation,
        Checkup,
        OtherOperationData,
        RegisterOperation,
        Payment,
        GISGMPCharge,
        GISGMPPayment,
        GISGMPQuittance,
        GISGMPRefund,
        OSAGOInsurance,
        SMEVQuestionAndAnswer,
        StealingDeprivationOperation,
        StolenCar,
        TaxiOperation
    }
}
