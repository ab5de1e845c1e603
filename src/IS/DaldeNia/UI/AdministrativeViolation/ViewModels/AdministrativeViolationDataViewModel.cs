/*
 * Supplies the person card's violations tab from the AdministrativeViolationView rows: the base
 * binds the view to the current person, and RefreshCollection reloads that person's rows through
 * the view DAO's GetByPerson, then raises the refreshed notification.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.AdministrativeViolation;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.AdministrativeViolation.Views;

namespace IS.DaldeNia.UI.AdministrativeViolation.ViewModels
{
    /// <summary>
    /// The person card's list of the rows of AdministrativeViolationView for the card's person.
    /// </summary>
    public class AdministrativeViolationDataViewModel : AbstractOperationDataViewModel<AdministrativeViolationView, AdministrativeViolationViewDAO, IAdministrativeViolationDataView>
    {
        /// <summary>
        /// Keeps no state of its own; _person_Id, read below, belongs to the base.
        /// </summary>
        public AdministrativeViolationDataViewModel(IAdministrativeViolationDataView view, PersonView currentPerson)
            : base(view, currentPerson)
        {
        }

        protected override void RefreshCollection(AdministrativeViolationView item)
        {
            // With no person id, an empty list replaces the GetByPerson call, so no query runs and
            // Refresh gets zero rows; item is passed through as given.
            CollectionHelper.Refresh(DataCollection, _person_Id.HasValue ? Client.GetByPerson(_person_Id.Value) : new List<AdministrativeViolationView>(), item);
            // Raised only after Refresh returns, so handlers see the reloaded DataCollection.
            OnCollectionRefreshed();
        }
    }
}
