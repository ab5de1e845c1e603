namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>
    /// File names of the report templates, relative to the Templates folder.
    /// </summary>
    public static class ReportTemplateConsts
    {
        /// <summary>
        /// The register of operations: period in A1, inspectorate in A2, column headers in rows 4-5, data from row 6.
        /// </summary>
        public const string RegisterOperation = "Реестр операций.xlt";

        /// <summary>
        /// The operations of one person: person in A1, period in A2, column headers in row 4, data from row 5.
        /// </summary>
        public const string PersonOperationReport = "Операции лица.xlt";
    }
}
