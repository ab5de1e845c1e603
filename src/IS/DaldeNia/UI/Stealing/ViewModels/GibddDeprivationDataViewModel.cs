using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Stealing;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Stealing.Views;

namespace IS.DaldeNia.UI.Stealing.ViewModels
{
    /// <summary>
    /// The person card's list of the person's deprivations of the right to drive by GIBDD materials.
    /// </summary>
    public class GibddDeprivationDataViewModel : AbstractOperationDataViewModel<GibddDeprivation, GibddDeprivationDAO, IGibddDeprivationDataView>
    {
        /// <summary>The deprivations of <paramref name="currentPerson"/>; the flag (choosing from the list) this plain list does not use.</summary>
        public GibddDeprivationDataViewModel(IGibddDeprivationDataView view, PersonView currentPerson, bool isSelect)
            : base(view, currentPerson)
        {
        }

        protected override void RefreshCollection(GibddDeprivation item)
        {
            CollectionHelper.Refresh(DataCollection, Client.GetByPerson(_person_Id.Value), item);
            OnCollectionRefreshed();
        }
    }
}
