namespace IS.DaldeNia.Platform.Core.Data.Consts
{
    /// <summary>
    /// Types of special documents (blanks) an operation may carry.
    /// </summary>
    public static class PlatformSpecialDocumentTypeConsts
    {
        public const long CertificateAboutProcess = 1;
        public const long CertificateAboutOperationBan = 2;
        public const long Prescription = 3;
        public const long CertificatePartTimeWorker = 4;
        public const long ProtocolBan = 5;
        public const long Psm = 6;
        public const long Svr = 7;
        public const long CertificateAccoutn = 8;
        public const long Transit = 9;
    }
}
