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

        /// <summary>The state registration plate of an attraction (ГРЗ) and its registration certificate.</summary>
        public const long GrzAttraction = 911001;
        public const long Drat = 911002;
        public const long CertificateAccoutn = 8;
        public const long Transit = 9;
    }
}
