using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data.Attraction
{
    /// <summary>
    /// A place an attraction is installed at (dbo.AttractionInstallationPositionSet).
    /// </summary>
    public class AttractionInstallationPosition : DomainObject
    {
        public string Address { get; set; }
    }
}
