namespace IS.DaldeNia.Platform.DAL.Common.SMEVServiceReference
{
    /// <summary>
    /// Addresses of the SMEV services of the federal agencies the program's queries reach.
    /// </summary>
    public class GisGmpInfo
    {
        public string MvdServiceUri { get; set; }
        public string FnsServiceUri { get; set; }
        public string EducationalSupervisionServiceUri { get; set; }
        public string AccreditationServiceUri { get; set; }
    }
}
