/*
 * Fills the person card's transit list with the transit issuances the data client returns for the
 * card's person.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// The person card's list of the rows of TransitIssuance for the card's person.
    /// </summary>
    public class TransitIssuanceDataViewModel : AbstractOperationDataViewModel<TransitIssuance, TransitIssuanceDAO, IOperationDataView<TransitIssuance>>
    {
        public TransitIssuanceDataViewModel(IOperationDataView<TransitIssuance> view, PersonView currentPerson)
            : base(view, currentPerson)
        {
        }

        protected override void RefreshCollection(TransitIssuance item)
        {
            // An empty list replaces the query when the person Id is missing, leaving the grid
            // empty.
            CollectionHelper.Refresh(DataCollection, _person_Id.HasValue ? Client.GetByPerson(_person_Id.Value) : new List<TransitIssuance>(), item);
            // Listeners are told only after the rows are in place.
            OnCollectionRefreshed();
        }
    }
}
