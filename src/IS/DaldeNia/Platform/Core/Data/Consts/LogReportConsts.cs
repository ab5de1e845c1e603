namespace IS.DaldeNia.Platform.Core.Data.Consts
{
    /// <summary>
    /// The kinds of looking at data that the audit log records.
    /// </summary>
    public static class LogReportConsts
    {
        /// <summary>The person card opened.</summary>
        public const string PersonOperation = "Операции лица";
    }
}
