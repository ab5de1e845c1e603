namespace IS.DaldeNia.Core.Data.Consts.SMEV
{
    /// <summary>
    /// Kind of a message to the FNS about a division; the values are those of the matching <see cref="SMEVQuestionTypeEnum"/>.
    /// </summary>
    public enum FnsDivisionRequestTypeEnum
    {
        RegistrationRFLicense = SMEVQuestionTypeEnum.RegistrationRFLicense,

        DeregistrationRFLicense = SMEVQuestionTypeEnum.DeregistrationRFLicense
    }
}
