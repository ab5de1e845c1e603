namespace IS.DaldeNia.Core.Data.Consts.SMEV
{
    /// <summary>
    /// Kind of a SMEV query (column SMEVQuestionSet.Type).
    /// </summary>
    public enum SMEVQuestionTypeEnum
    {
        /// <summary>FNS: extract from the state register of legal entities or entrepreneurs.</summary>
        FNS = 1,

        /// <summary>FNS: full extract.</summary>
        FNSFull = 2,

        /// <summary>Administrative violations.</summary>
        AdministateViolation = 3,

        /// <summary>Rosaccreditation: certificate.</summary>
        Accreditation = 4,

        /// <summary>Rosaccreditation: declaration.</summary>
        Declaring = 5,

        /// <summary>Rosobrnadzor: educational licence.</summary>
        FederalLicense = 6,

        /// <summary>Rosreestr: real estate at an address.</summary>
        RosRegister = 7,

        /// <summary>GIS GMP: payments and charges.</summary>
        Balance = 8,

        /// <summary>FNS division: registration.</summary>
        RegistrationRFLicense = 9,

        /// <summary>FNS division: deregistration.</summary>
        DeregistrationRFLicense = 10
    }
}
