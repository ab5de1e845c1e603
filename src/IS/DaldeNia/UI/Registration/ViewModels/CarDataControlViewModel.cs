/*
 * Fills the person card's list of machines with the ones the data client returns for the card's
 * person.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// The person card's list of the rows of CarView for the card's person.
    /// </summary>
    public class CarDataControlViewModel : AbstractOperationDataViewModel<CarView, CarViewDAO, ICarDataControlView>
    {
        public CarDataControlViewModel(ICarDataControlView view, PersonView currentPerson)
            : base(view, currentPerson)
        {
        }

        protected override void RefreshCollection(CarView item)
        {
            // Without a person Id the list is refreshed against an empty one, so the data client
            // is not called and the grid ends up empty.
            CollectionHelper.Refresh(DataCollection, _person_Id.HasValue ? Client.GetByPerson(_person_Id.Value) : new List<CarView>(), item);
            OnCollectionRefreshed();
        }
    }
}
