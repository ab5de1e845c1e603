/*
 * Supplies the person card's permits tab: the base binds the view to the current person, and
 * RefreshCollection reloads that person's TimeResolutionIssueOperation rows through the DAO's
 * GetByPerson, then raises the refreshed notification.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Certificate;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Certificate.ViewModels
{
    /// <summary>
    /// The person card's list of the rows of TimeResolutionIssueOperation for the card's person.
    /// </summary>
    public class TimeResolutionIssueOperationDataViewModel : AbstractOperationDataViewModel<TimeResolutionIssueOperation, TimeResolutionIssueOperationDAO, IOperationDataView<TimeResolutionIssueOperation>>
    {
        /// <summary>
        /// Takes the generic operation view, as there is no dedicated interface; _person_Id belongs
        /// to the base.
        /// </summary>
        public TimeResolutionIssueOperationDataViewModel(IOperationDataView<TimeResolutionIssueOperation> view, PersonView currentPerson)
            : base(view, currentPerson)
        {
        }

        protected override void RefreshCollection(TimeResolutionIssueOperation item)
        {
            // With no person id, an empty list replaces the GetByPerson call, so no query runs and
            // Refresh gets zero rows; item is passed through as given.
            CollectionHelper.Refresh(DataCollection, _person_Id.HasValue ? Client.GetByPerson(_person_Id.Value) : new List<TimeResolutionIssueOperation>(), item);
            // Raised only after Refresh returns, so handlers see the reloaded DataCollection.
            OnCollectionRefreshed();
        }
    }
}
