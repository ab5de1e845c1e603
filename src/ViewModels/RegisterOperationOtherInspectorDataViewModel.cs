/*
 * Lists the rows that Client.GetOtherInspector returns for the current Inspectorate and the
 * StartDate–EndDate range, sorted by OperationDate in ascending order. The toolbar offers the
 * person and print commands. Delete picks a removal path from the selected row's OperationType_Id,
 * and each path removes data through its own DAO and then reloads the list. Print copies the
 * printable rows into a list and passes them, with the date range and the inspectorate name, to
 * the Excel printing manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.UI.Operation.WinForms;
using IS.DaldeNia.DAL.Common;
using System.Windows;
using IS.DaldeNia.UI.Registration.WinForms;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class RegisterOperationOtherInspectorDataViewModel : AbstractRegisterDataViewModel<OperationView,
                                                                                             IS.DaldeNia.Platform.Core.Data.Operation,
                                                                                             OperationViewDAO,
                                                                                             IDataView
                                                                                                 <
                                                                                                 IS.DaldeNia.Platform.Core.Data.
                                                                                                     Operation>>
    {
        /// <summary>
        /// The view given to the base class, cast to the concrete form so that Delete can show
        /// message boxes and open the mortgage edit form.
        /// </summary>
        private RegisterOperationOtherInspectorDataWinForm _view;

        #region ctor

        public RegisterOperationOtherInspectorDataViewModel(
            IDataView<IS.DaldeNia.Platform.Core.Data.Operation> view)
            : base(view)
        {
            // The cast throws InvalidCastException unless the view is a
            // RegisterOperationOtherInspectorDataWinForm.
            _view = (RegisterOperationOtherInspectorDataWinForm)view;

            // The property name is taken from the lambda, so the sort follows a rename of
            // OperationDate.
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<DateTime?>(x => x.OperationDate), ListSortDirection.Ascending));
        }

        #endregion

        protected override PersonOperationPage OperationType
        {
            get { return PersonOperationPage.OtherOperationData; }
        }

        /// <summary>
        /// Bars is cleared first so that rebuilding the toolbar does not stack duplicate panels.
        /// </summary>
        protected override void CreateToolBar()
        {
            //  Заполнить список панелей
            Bars.Clear();

            //  Панели
            BarModel bar = new BarModel(); Bars.Add(bar);
            bar.Commands.Add(ShowPersonCommand);
            bar.Commands.Add(PrintCommand);
        }

        protected override void RefreshCollection(OperationView item)
        {
 	        // Until _initialized is set, a refresh issues no query and leaves the collection as it
 	        // is.
 	        if (_initialized)
	        {
                // Reloads from the server for the current Inspectorate and StartDate..EndDate, and
                // passes item along to CollectionHelper.Refresh.
                CollectionHelper.Refresh(DataCollection, this.Client.GetOtherInspector(Inspectorate, StartDate, EndDate), item);
	        }
        }

        protected override void Delete()
        {
            // When CheckCanDeletePaymentDocument returns false, nothing is deleted.
            if(!CheckCanDeletePaymentDocument())
                return;

            // A checkup operation id may belong to a registered-car or a temporary-registration
            // record. Each DAO checks with GetById first, so it deletes only a record that exists.
            if (SelectedItem.OperationType_Id == PlatformOperationTypeConsts.CheckupOperation
                ||SelectedItem.OperationType_Id == PlatformOperationTypeConsts.CheckupDuplicateOperation)
            {
                // Both checkup DAOs share this one unit of work.
                using (UnitOfWork uow = new UnitOfWork(false))
			    {
				    IS.DaldeNia.DAL.Registration.CheckupRegisteredCarOperationDAO dao = new CheckupRegisteredCarOperationDAO(uow);
                    if (dao.GetById(SelectedItem.Id) != null)
					    dao.DeleteAndCommit(SelectedItem.Id);

                    IS.DaldeNia.DAL.Registration.CheckupTempRegistrationCarOperationDAO daoTmp = new CheckupTempRegistrationCarOperationDAO(uow);
                    if (daoTmp.GetById(SelectedItem.Id) != null)
                        daoTmp.DeleteAndCommit(SelectedItem.Id);

                    RefreshCollection();
			    }
            }

            else if (SelectedItem.OperationType_Id == PlatformOperationTypeConsts.MortgageOperation
                || SelectedItem.OperationType_Id == 33
                || SelectedItem.OperationType_Id == 5
                || SelectedItem.OperationType_Id == 34)
            {
                //  Проверка залогов на наличие активных ТС

                IS.DaldeNia.DAL.Registration.CarViewDAO cardao = GetDAO<IS.DaldeNia.DAL.Registration.CarViewDAO>();
                // Keeps the person's cars (looked up by PersonNumber) whose Car_Id appears among
                // the mortgaged cars of the mortgage operation with the selected Id.
                var allPersonsCars = cardao.Get((long)(SelectedItem.PersonNumber), true).Where(x => GetDAO<MortgageOperationDAO>().GetById(SelectedItem.Id).MortgagedCar.Any(y => y.CarOperation.Car_Id == x.Car_Id)).ToList();

                // Counts the matched cars whose IsActiveCarOperation is true. For example, three
                // matched cars with one active give 1.
                int activeCars = 0;
                foreach (var item in allPersonsCars)
                {
                    if(item.IsActiveCarOperation.Value)
                        activeCars += 1;
                }

                // The user is asked only when no mortgaged car is active. Otherwise Delete takes
                // no action for this type.
                if(activeCars == 0)
                {
                    // Yes deletes the mortgage and reloads the list. Any other answer opens the
                    // mortgage for editing instead.
                    if (_view.ShowMessage("Активные машины в залоге отсутствуют, вы хотите удалить залог?", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                    {
                        GetDAO<MortgageOperationDAO>().DeleteAndCommit(SelectedItem.Id);
                        RefreshCollection();
                    }
                    else
                    {
                        _view.MortgageOperationEditForm.Execute(ExecuteType.Open, GetDAO<MortgageOperationDAO>().GetById(SelectedItem.Id), item =>
                        {
                            // After the edit form closes, the parent view is refreshed rather than
                            // this list.
                            OnRefreshParent();
                        });
                    }
                }

            }
            else if (SelectedItem.OperationType_Id == 25//Изменение операции по ТС
                || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.CarAggregateWithoutPsmOperation
                || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.CarDuplicateOperation)
            {
                using (UnitOfWork uow = new UnitOfWork(false))
                {
                    CarOperationDAO carOpDAO = new CarOperationDAO(uow);

                    // The change operation is loaded by Id and then handed whole to
                    // DeleteChangeOperation.
                    carOpDAO.DeleteChangeOperation(carOpDAO.GetById(SelectedItem.Id));
                    RefreshCollection();
                }
            }


            else if (SelectedItem.OperationType_Id == 14)
            {
                using (var uow = new UnitOfWork(false))
                {
                    // Operation types that match none of these branches are left untouched.
                    new CarDeregistrationOperationDAO(uow).DeleteAndCommit(SelectedItem.Id);
                    RefreshCollection();
                }
            }
        }

        protected override void Print()
        {
            var list = new List<IS.DaldeNia.Core.Data.OperationView>();
            // Only the rows that GetForPrint returns are printed. The `as` cast turns any entry
            // that is not an OperationView into null.
            var dataCollection = DataCollection.GetForPrint();
            for (int i = 0; i < dataCollection.Count; i++)
            {
                list.Add(dataCollection.GetItemAt(i) as IS.DaldeNia.Core.Data.OperationView);
            }

            // Passes the name of Current.Inspectorate and the client's template type to the
            // printing manager.
            OperationBlankExcelManager.PrintForRegisterOperationOtherInspectorate(list, StartDate, EndDate, Current.Inspectorate.Name, ClientOptionManager.TemplatesType);
        }
    }
}
