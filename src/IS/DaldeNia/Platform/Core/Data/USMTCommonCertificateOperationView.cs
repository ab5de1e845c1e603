namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A row of the list of certificates issued in other regions (view dbo.USMTCommonCertificateOperationView).
    /// </summary>
    public class USMTCommonCertificateOperationView : USMTCommonCertificateOperation
    {
    }
}
