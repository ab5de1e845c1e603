/*
 * Supplies the person card's oral admonishments tab: the base class binds the view to the current
 * person, and RefreshCollection reloads that person's admonishments through the DAO's GetByPerson
 * into DataCollection, then raises the refreshed notification.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.AdministrativeViolation;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.AdministrativeViolation.Views;

namespace IS.DaldeNia.UI.AdministrativeViolation.ViewModels
{
    /// <summary>
    /// The person card's list of the rows of AdministrativeAdmonishment for the card's person.
    /// </summary>
    public class AdministrativeAdmonishmentDataViewModel : AbstractOperationDataViewModel<AdministrativeAdmonishment, AdministrativeAdmonishmentDAO, IAdministrativeAdmonishmentDataView>
    {
        /// <summary>
        /// Keeps no state of its own; _person_Id, read below, belongs to the base.
        /// </summary>
        public AdministrativeAdmonishmentDataViewModel(IAdministrativeAdmonishmentDataView view, PersonView currentPerson)
            : base(view, currentPerson)
        {
        }

        protected override void RefreshCollection(AdministrativeAdmonishment item)
        {
            // With no person id, an empty list replaces the GetByPerson call, so no query runs and
            // Refresh gets zero rows; item is passed through as given.
            CollectionHelper.Refresh(DataCollection, _person_Id.HasValue ? Client.GetByPerson(_person_Id.Value) : new List<AdministrativeAdmonishment>(), item);
            // Raised only after Refresh returns, so handlers see the reloaded DataCollection.
            OnCollectionRefreshed();
        }
    }
}
