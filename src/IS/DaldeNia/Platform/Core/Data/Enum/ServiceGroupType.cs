namespace IS.DaldeNia.Platform.Core.Data.Enum
{
    /// <summary>
    /// Group of the portal (EPGU) services a statement is made for.
    /// </summary>
    public enum ServiceGroupType
    {
        CarRegistration = 1,
        CarCheckup = 2,
        CarMortgage = 3,
        CarCertificate = 4,
        CarTempCertificate = 5,
        CarTimeResolution = 6,
        CarEducationLicense = 7,
        CarTechnicalEstimation = 8,
        CarPretensionComission = 9,
        CarIssueBlankToManufacturer = 10
    }
}
