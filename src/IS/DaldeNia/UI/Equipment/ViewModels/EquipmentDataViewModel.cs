/*
 * Keeps the person card's equipment list in step with the database: the base supplies _person_Id
 * and Client, and RefreshCollection reloads the person's rows through them.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Equipment;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Equipment.Views;

namespace IS.DaldeNia.UI.Equipment.ViewModels
{
    /// <summary>
    /// The person card's list of the rows of Equipment for the card's person.
    /// </summary>
    public class EquipmentDataViewModel : AbstractOperationDataViewModel<Core.Data.Equipment, EquipmentDAO, IEquipmentDataView>
    {
        public EquipmentDataViewModel(IEquipmentDataView view, PersonView currentPerson)
            : base(view, currentPerson)
        {
        }

        protected override void RefreshCollection(Core.Data.Equipment item)
        {
            // When the card has no person id, an empty list is used and no query is made.
            CollectionHelper.Refresh(DataCollection, _person_Id.HasValue ? Client.GetByPerson(_person_Id.Value) : new List<Core.Data.Equipment>(), item);
            OnCollectionRefreshed();
        }
    }
}
