/*
 * Lists the card person's scheduled revisions from the data client.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Revision;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Revision.Views;

namespace IS.DaldeNia.UI.Revision.ViewModels
{
    /// <summary>
    /// The person card's list of the person's scheduled revisions.
    /// </summary>
    public class RevisionScheduledDataViewModel : AbstractOperationDataViewModel<Core.Data.Revision, RevisionDAO, IRevisionScheduledDataView>
    {
        public RevisionScheduledDataViewModel(IRevisionScheduledDataView view, PersonView currentPerson)
            : base(view, currentPerson)
        {
        }

        protected override void RefreshCollection(Core.Data.Revision item)
        {
            // Needs a person Id, since Value on an empty Nullable throws
            // InvalidOperationException; the true flag is what sets this list apart from the
            // unscheduled one.
            CollectionHelper.Refresh(DataCollection, Client.GetByPerson(_person_Id.Value, true), item);
            OnCollectionRefreshed();
        }
    }
}
