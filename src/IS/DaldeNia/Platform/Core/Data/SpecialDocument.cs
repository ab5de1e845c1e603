namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A special document (dbo.SpecialDocumentSet): a numbered blank of a series.
    /// </summary>
    public class SpecialDocument : DomainObject
    {
        public string Serie { get; set; }

        public int? Number { get; set; }

        /// <summary>Series and number as printed.</summary>
        public string SerieNumber
        {
            get { return (Serie + " " + Number).Trim(); }
        }
    }
}
