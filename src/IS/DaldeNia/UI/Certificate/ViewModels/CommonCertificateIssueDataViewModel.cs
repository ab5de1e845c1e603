using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Certificate;
using IS.DaldeNia.UI.Certificate.Views;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Certificate.ViewModels
{
    /// <summary>
    /// The person card's list of the person's driving certificates, or of the temporary ones.
    /// </summary>
    public class CommonCertificateIssueDataViewModel : AbstractOperationDataViewModel<CommonCertificateOperation, CommonCertificateOperationDAO, ICertificateOperation>
    {
        private readonly IPersonViewModel _parent;
        private bool _isCertificate;

        /// <summary>
        /// The certificates (<paramref name="isCertificate"/>) or temporary certificates of the person of the card
        /// <paramref name="parent"/>.
        /// </summary>
        public CommonCertificateIssueDataViewModel(ICertificateOperation view, IPersonViewModel parent, PersonView currentPerson, bool isCertificate)
            : base(view, currentPerson)
        {
            _parent = parent;
            _isCertificate = isCertificate;
        }

        /// <summary>The newest certificate listed, or null.</summary>
        public CommonCertificateOperation Certificate
        {
            get { return DataCollection.OfType<CommonCertificateOperation>().FirstOrDefault(); }
        }

        /// <summary>
        /// Reloads the list, of certificates or of temporary certificates, and the card's certificate tab caption.
        /// The first flag asks for a new SMEV query first; this build sends none from the card.
        /// </summary>
        public void RefreshSmev(bool withQuery, bool isCertificate)
        {
            _isCertificate = isCertificate;
            RefreshCollection();
        }

        protected override void RefreshCollection(CommonCertificateOperation item)
        {
            CollectionHelper.Refresh(DataCollection, Client.GetByPerson(_person_Id.Value).Where(c => c.IsTemp != _isCertificate).ToList(), item);
            OnCollectionRefreshed();
            _parent.UpdateTabLabel();
        }
    }
}
