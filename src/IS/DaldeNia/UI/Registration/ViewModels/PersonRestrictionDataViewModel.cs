/*
 * Reloads the restrictions of the card's person from the data client whenever the list is
 * refreshed.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// The person card's list of the rows of PersonRestriction for the card's person.
    /// </summary>
    public class PersonRestrictionDataViewModel : AbstractOperationDataViewModel<PersonRestriction, PersonRestrictionDAO, IPersonRestrictionDataView>
    {
        public PersonRestrictionDataViewModel(IPersonRestrictionDataView view, PersonView currentPerson)
            : base(view, currentPerson)
        {
        }

        protected override void RefreshCollection(PersonRestriction item)
        {
            // No person Id means an empty list and no call to the client; otherwise every
            // restriction the client returns for that person.
            CollectionHelper.Refresh(DataCollection, _person_Id.HasValue ? Client.GetByPerson(_person_Id.Value) : new List<PersonRestriction>(), item);
            // Raised only after the rows have changed.
            OnCollectionRefreshed();
        }
    }
}
