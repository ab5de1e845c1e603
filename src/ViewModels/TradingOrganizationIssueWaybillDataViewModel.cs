/*
 * Lists trading organization issue waybills and opens the selected one for reading. The
 * constructor creates an empty RangeListCollectionView and then calls RefreshCollection, which
 * fills it with every waybill that TradingOrganizationIssueWaybillDAO.GetAll returns. SelectedItem
 * reads the view's current item. Show passes only that item's Id to the edit form in Read mode.
 * Edit does nothing, so this list offers no editing path.
 */
using System.Collections.Generic;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.DAL.Operation;
using System.Diagnostics;
using System.Linq.Expressions;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;

using IS.DaldeNia.Platform.Core.Data.Attributes;
namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class TradingOrganizationIssueWaybillDataViewModel : AbstractDataViewModel
        <TradingOrganizationIssueWaybill, TradingOrganizationIssueWaybillDAO, IDataView<TradingOrganizationIssueWaybill>>
    {
        public bool SupliedVisible { get; set; }
        public TradingOrganizationIssueWaybillDataViewModel(DataFormExecuteType executeType, IDataView<TradingOrganizationIssueWaybill> view)
            : base(executeType, view)
        {
            // The view must be assigned before RefreshCollection runs, since the refresh skips its
            // work while the view is null.
            ReceiptInvoiceWaybillListCollectionView = new RangeListCollectionView(new List<TradingOrganizationIssueWaybill>());
            // The item argument is null because no particular waybill is being handed in at
            // construction.
            RefreshCollection(null);
        }


        #region Свойства
        /// <summary>
        /// An empty array, so the edit form gets no extra parameters from this list.
        /// </summary>
        protected override object[] EditFormProperties
        {
            get
            {
                return new object[] { };
            }
        }
        public RangeListCollectionView ReceiptInvoiceWaybillListCollectionView { get; set; }

        #endregion

        #region Методы
        protected override void RefreshCollection(TradingOrganizationIssueWaybill item)
        {
            // Any refresh that arrives before the constructor assigns the view is skipped instead
            // of failing.
            if (ReceiptInvoiceWaybillListCollectionView != null)
                CollectionHelper.Refresh(ReceiptInvoiceWaybillListCollectionView, GetDAO<TradingOrganizationIssueWaybillDAO>().GetAll(), item);
        }

        public override TradingOrganizationIssueWaybill SelectedItem
        {
            get
            {
                if (ReceiptInvoiceWaybillListCollectionView.CurrentItem != null)
                {
                    var value = ReceiptInvoiceWaybillListCollectionView.CurrentItem as TradingOrganizationIssueWaybill;
                    // The assertion fires if the view holds anything other than a
                    // TradingOrganizationIssueWaybill.
                    Trace.Assert(value != null, "Объект коллекции имеет неверный тип.");
                    return value;
                }
                else
                    return null;
            }
        }

        protected override void Edit()
        {

        }

        #region Показ
        protected override void Show()
        {
            // A new waybill holding only the selected Id is sent in place of the list instance, so
            // the form receives just the key; no callback is given.
            _view.EditForm.Execute(ExecuteType.Read, new TradingOrganizationIssueWaybill { Id = SelectedItem.Id }, null, EditFormProperties);
        }
        #endregion
        #endregion
    }
}
