namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// An information message sent to the USMT register. The person card only names it as the record type of the
    /// form it would open; this build has no such form.
    /// </summary>
    public class USMTInformationMessageView : DomainObject
    {
    }
}
