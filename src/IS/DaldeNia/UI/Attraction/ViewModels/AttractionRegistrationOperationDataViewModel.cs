/*
 * Supplies the person card's attractions tab: the base class binds the view to the current person,
 * and RefreshCollection reloads that person's attraction registrations through the DAO's
 * GetByPerson into DataCollection, then raises the refreshed notification.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Attraction.Views;

namespace IS.DaldeNia.UI.Attraction.ViewModels
{
    /// <summary>
    /// The person card's list of the rows of AttractionRegistrationOperation for the card's person.
    /// </summary>
    public class AttractionRegistrationOperationDataViewModel : AbstractOperationDataViewModel<AttractionRegistrationOperation, AttractionRegistrationOperationDAO, IAttractionDataView>
    {
        /// <summary>
        /// Keeps no state of its own; _person_Id, read below, belongs to the base.
        /// </summary>
        public AttractionRegistrationOperationDataViewModel(IAttractionDataView view, PersonView currentPerson)
            : base(view, currentPerson)
        {
        }

        protected override void RefreshCollection(AttractionRegistrationOperation item)
        {
            // With no person id, an empty list replaces the GetByPerson call, so no query runs and
            // Refresh gets zero rows; item is passed through as given.
            CollectionHelper.Refresh(DataCollection, _person_Id.HasValue ? Client.GetByPerson(_person_Id.Value) : new List<AttractionRegistrationOperation>(), item);
            // Raised only after Refresh returns, so handlers see the reloaded DataCollection.
            OnCollectionRefreshed();
        }
    }
}
