/*
 * Keeps the person card's ГИС ГМП payments list current: the base gives _person_Id and Client, and
 * RefreshCollection refetches that person's payments through them.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.GISGMP;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.GISGMP.ViewModels
{
    /// <summary>
    /// The person card's list of the rows of GISGMPPayment for the card's person.
    /// </summary>
    public class GISGMPPaymentDataViewModelControl : AbstractOperationDataViewModel<GISGMPPayment, GISGMPPaymentDAO, IOperationDataView<GISGMPPayment>>
    {
        public GISGMPPaymentDataViewModelControl(IOperationDataView<GISGMPPayment> view, PersonView currentPerson)
            : base(view, currentPerson)
        {
        }

        protected override void RefreshCollection(GISGMPPayment item)
        {
            // Without a person id the refresh is done from an empty list, so no query runs and the
            // list comes out empty.
            CollectionHelper.Refresh(DataCollection, _person_Id.HasValue ? Client.GetByPerson(_person_Id.Value) : new List<GISGMPPayment>(), item);
            OnCollectionRefreshed();
        }
    }
}
