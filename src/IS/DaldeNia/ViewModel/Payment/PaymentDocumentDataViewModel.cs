/*
 * Person card list of the person's payment rows; the base view model owns the view and the person,
 * and the refresh here reloads the rows by person id.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.ViewModel.Payment
{
    /// <summary>
    /// The person card's list of the rows of PersonPaymentView for the card's person.
    /// </summary>
    public class PaymentDocumentDataViewModel : AbstractOperationDataViewModel<PersonPaymentView, PersonPaymentViewDAO, IOperationDataView<PersonPaymentView>>
    {
        public PaymentDocumentDataViewModel(IOperationDataView<PersonPaymentView> view, PersonView currentPerson)
            : base(view, currentPerson)
        {
        }

        protected override void RefreshCollection(PersonPaymentView item)
        {
            // With no person id the collection is refreshed from an empty list and the DAO is not
            // called; the item is passed on to the helper.
            CollectionHelper.Refresh(DataCollection, _person_Id.HasValue ? Client.GetByPerson(_person_Id.Value) : new List<PersonPaymentView>(), item);
            OnCollectionRefreshed();
        }
    }
}
