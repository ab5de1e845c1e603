/*
 * Person card list of the person's taxi rows: the base view model holds the view and the person,
 * and this class only says how the rows are reloaded.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Taxi;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Taxi.ViewModels
{
    /// <summary>
    /// The person card's list of the rows of Taxi for the card's person.
    /// </summary>
    public class TaxiOperationDataViewModel : AbstractOperationDataViewModel<Core.Data.Taxi, TaxiDAO, IOperationDataView<Core.Data.Taxi>>
    {
        public TaxiOperationDataViewModel(IOperationDataView<Core.Data.Taxi> view, PersonView currentPerson)
            : base(view, currentPerson)
        {
        }

        protected override void RefreshCollection(Core.Data.Taxi item)
        {
            // Without a person id the list is refreshed from an empty list, so the grid is emptied
            // and no query is made.
            CollectionHelper.Refresh(DataCollection, _person_Id.HasValue ? Client.GetByPerson(_person_Id.Value) : new List<Core.Data.Taxi>(), item);
            OnCollectionRefreshed();
        }
    }
}
