namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// The kind of an outgoing request to the USMT register (stored as a number in USMTInformationMessage.QueryType).
    /// </summary>
    public enum QueryType
    {
        Psm = 1,
        ByGRZ = 2,
        NumberedAggregates = 3,
        TechnicalInspection = 4,
        Person = 5,
        AdministrativeLiabilityPhyPerson = 6,
        AdministrativeLiabilityJurPerson = 7,
        SpecialProducts = 8,
        RegistrationLimit = 9,
        WrittenOffSpecialProducts = 10,
        InvalidDocuments = 11,
        StatusClaim = 12,
        IssuedPSM = 13,
        RecyclingTax = 14
    }
}
