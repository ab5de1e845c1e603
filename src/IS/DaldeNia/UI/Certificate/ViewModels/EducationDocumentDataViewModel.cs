using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Certificate;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Certificate.ViewModels
{
    /// <summary>
    /// The person card's list of the person's training documents.
    /// </summary>
    public class EducationDocumentDataViewModel : AbstractDataViewModel<EducationDocument, EducationDocumentDAO, IOperationDataView<EducationDocument>>
    {
        private readonly long _personId;

        /// <summary>
        /// The list of the documents of the person <paramref name="personId"/>; the deprivation flag and the last flag
        /// say whether the person is deprived and whether the list is chosen from, which this plain list does not use.
        /// </summary>
        public EducationDocumentDataViewModel(DataFormExecuteType executeType, IOperationDataView<EducationDocument> view, long personId, bool isDeprivation, bool isSelect)
            : base(executeType, view)
        {
            _personId = personId;
        }

        protected override void RefreshCollection(EducationDocument item)
        {
            CollectionHelper.Refresh(DataCollection, Client.GetByPerson(_personId), item);
            OnCollectionRefreshed();
        }
    }
}
