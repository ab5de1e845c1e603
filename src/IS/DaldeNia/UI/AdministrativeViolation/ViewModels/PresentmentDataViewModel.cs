/*
 * Supplies the person card's reports tab: the base binds the view to the current person, and
 * RefreshCollection reloads that person's Presentment rows through GetByPerson, then raises the
 * refreshed notification.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.AdministrativeViolation;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.AdministrativeViolation.Views;

namespace IS.DaldeNia.UI.AdministrativeViolation.ViewModels
{
    /// <summary>
    /// The person card's list of the rows of Presentment for the card's person.
    /// </summary>
    public class PresentmentDataViewModel : AbstractOperationDataViewModel<Presentment, PresentmentDAO, IPresentmentDataView>
    {
        /// <summary>
        /// Keeps no state of its own; _person_Id belongs to the base.
        /// </summary>
        public PresentmentDataViewModel(IPresentmentDataView view, PersonView currentPerson)
            : base(view, currentPerson)
        {
        }

        protected override void RefreshCollection(Presentment item)
        {
            // With no person id, an empty list replaces the GetByPerson call, so no query runs and
            // Refresh gets zero rows.
            CollectionHelper.Refresh(DataCollection, _person_Id.HasValue ? Client.GetByPerson(_person_Id.Value) : new List<Presentment>(), item);
            // Raised only after Refresh returns, so handlers see the reloaded rows.
            OnCollectionRefreshed();
        }
    }
}
