/*
 * Reuses the parent's toolbar, commands and show actions for a second car list that also never
 * loads itself. Its rows arrive only through RefreshForListPsm.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;

using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class StealingRegisterDiscardPsmSvrDataViewModel : StealingRegisterDataViewModel
    {
        #region ctor

        public StealingRegisterDiscardPsmSvrDataViewModel(ICarDataView view)
            : base(view)
        {
        }

        #endregion

        protected override void RefreshCollection(CarView item)
        {
        }

        /// <summary>
        /// Does the same as the inherited RefreshForList and replaces the collection's content with
        /// the given list.
        /// </summary>
        public void RefreshForListPsm(System.Collections.IList list)
        {
            CollectionHelper.Refresh(DataCollection, list);
        }
    }
}
