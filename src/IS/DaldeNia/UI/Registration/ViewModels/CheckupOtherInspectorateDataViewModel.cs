/*
 * Loads the person's temporary registrations made by other inspectorates, given the user's
 * inspectorate at each refresh.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// The person's temporary registrations made by other inspectorates than the user's.
    /// </summary>
    public class CheckupOtherInspectorateDataViewModel : AbstractOperationDataViewModel<TempRegistrationOperation, TempRegistrationOperationDAO, IOperationDataView<TempRegistrationOperation>>
    {
        public CheckupOtherInspectorateDataViewModel(IOperationDataView<TempRegistrationOperation> view, PersonView currentPerson)
            : base(view, currentPerson)
        {
        }

        protected override void RefreshCollection(TempRegistrationOperation item)
        {
            // Current.Inspectorate_Id is read at each refresh, so the rows depend on the
            // inspectorate of the user logged in; with no person Id the list is emptied without a
            // query.
            CollectionHelper.Refresh(DataCollection, _person_Id.HasValue ? Client.GetByPersonOtherInspectorate(_person_Id.Value, Current.Inspectorate_Id) : new List<TempRegistrationOperation>(), item);
            OnCollectionRefreshed();
        }
    }
}
