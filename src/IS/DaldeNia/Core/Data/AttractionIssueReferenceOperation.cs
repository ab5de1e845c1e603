using System.ComponentModel;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A certificate of registration actions on an attraction given to a person: an operation of type 150 (a row of
    /// dbo.OperationSet) naming the attraction's operation it was found by and the summary of the attraction. The form
    /// shows the summary as the search fills it, so its change is told (PropertyChanged).
    /// </summary>
    [Discriminator("OperationType_Id", Consts.PlatformOperationTypeConsts.IssueCertificateActionsOnAttraction)]
    public class AttractionIssueReferenceOperation : Operation, INotifyPropertyChanged
    {
        private string _attractionInformation;

        /// <summary>The attraction's last operation the certificate was found by (factory number).</summary>
        public long? AttractionOperation_Id { get; set; }

        /// <summary>The summary of the attraction shown on the form.</summary>
        public string AttractionInformation
        {
            get { return _attractionInformation; }
            set
            {
                _attractionInformation = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AttractionInformation)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The attraction's operation with its attraction (not a column: the DAO reads it).</summary>
        public Attraction.AttractionOperation AttractionOperation { get; set; }

        public override string Error
        {
            get { return base.Error ?? (AttractionOperation_Id == null ? "Не найден аттракцион: укажите заводской номер и нажмите \"Найти\"." : null); }
        }
    }
}
