/*
 * Backs the operations register grid. It sorts rows by operation date, offers show-person and
 * print commands, and overrides Delete to route removal by operation type. The constructor keeps
 * the view as a RegisterOperationDataWinForm, which Delete uses for its prompt and for the
 * mortgage edit form. Deletion proceeds only when CheckCanDeletePaymentDocument passes. Print
 * gathers rows from DataCollection.GetForPrint and hands them, with the date range and
 * inspectorate name, to OperationBlankExcelManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Attraction.Wpf;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Common.Wpf.Controls;
using IS.DaldeNia.UI.Operation.WinForms;
using IS.DaldeNia.UI.Registration.WinForms;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class RegisterOperationDataViewModel : AbstractRegisterDataViewModel<OperationView, Platform.Core.Data.Operation, DAL.Operation.OperationViewDAO, IDataView<Platform.Core.Data.Operation>>
    {
        private RegisterOperationDataWinForm _view;

        public RegisterOperationDataViewModel(DataFormExecuteType executeType, IDataView<Platform.Core.Data.Operation> view) : base(executeType, view)
        {
            // The hard cast throws InvalidCastException for any other IDataView. The sort key is
            // taken from the OperationDate expression rather than a literal string.
            _view = (RegisterOperationDataWinForm)view;
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<DateTime?>(x => x.OperationDate),
                                                                    ListSortDirection.Ascending));
        }


        protected override void CreateToolBar()
        {
            Bars.Clear();

            var toolBar = new BarModel();
            Bars.Add(toolBar);
            toolBar.Commands.Add(ShowPersonCommand);
            toolBar.Commands.Add(PrintCommand);
        }

        protected override void Delete()
        {
            // Operation types outside the listed branches fall through with no action and no
            // refresh.
            if (CheckCanDeletePaymentDocument())
            {
                if (SelectedItem.OperationType_Id == PlatformOperationTypeConsts.CheckupOperation ||
                    SelectedItem.OperationType_Id == PlatformOperationTypeConsts.CheckupDuplicateOperation)
                {
                    // Both checkup DAOs share one UnitOfWork. Each one deletes only if it finds a
                    // record with the selected Id, so the Id is removed from whichever of the two
                    // holds it, or from both.
                    using (var unitOfWork = new UnitOfWork(false))
                    {
                        var checkupOperationDAO = new DAL.Registration.CheckupRegisteredCarOperationDAO(unitOfWork);
                        if (checkupOperationDAO.GetById(SelectedItem.Id) != null)
                            checkupOperationDAO.DeleteAndCommit(SelectedItem.Id);
                        var checkupTempOperationDAO =
                            new DAL.Registration.CheckupTempRegistrationCarOperationDAO(unitOfWork);
                        if (checkupTempOperationDAO.GetById(SelectedItem.Id) != null)
                            checkupTempOperationDAO.DeleteAndCommit(SelectedItem.Id);
                        RefreshCollection();
                    }
                }
                else if (SelectedItem.OperationType_Id == PlatformOperationTypeConsts.MortgageOperation ||
                    SelectedItem.OperationType_Id == /*ВРЕМЕННЫЙ ЗАЛОГ*/33 ||
                    SelectedItem.OperationType_Id == /*ТЕМПОРАЛЬНЫЙ ЗАЛОГ*/5 ||
                    SelectedItem.OperationType_Id == /*ВРЕМЕННЫЙ ЗАЛОГ 2018*/34)
                {
                    // Loads the person's cars (second argument true) and keeps those whose Car_Id
                    // appears in the mortgage's MortgagedCar list. The mortgage is fetched again
                    // for every car tested by the Where.
                    var cars = GetDAO<DAL.Registration.CarViewDAO>().Get(SelectedItem.PersonNumber.Value, true);
                    var RealSelectCars = cars.Where(x => GetDAO<DAL.Registration.MortgageOperationDAO>().GetById(SelectedItem.Id).MortgagedCar.Any(y => y.CarOperation.Car_Id == x.Car_Id)).ToList();

                    // Counts mortgaged cars whose IsActiveCarOperation is true; .Value throws if
                    // it is null. For example, three mortgaged cars with one active give count 1,
                    // so nothing is deleted and no message appears. Only a count of 0 leads to the
                    // prompt.
                    int count = 0;
                    foreach (var item in RealSelectCars)
                    {
                        if (item.IsActiveCarOperation.Value)
                            count++;
                    }
                    if (count == 0)
                    {
                        if (_view.ShowMessage("Активные машины в залоге отсутствуют, вы хотите удалить залог?",
                            MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                        {
                            GetDAO<DAL.Registration.MortgageOperationDAO>().DeleteAndCommit(SelectedItem.Id);
                            RefreshCollection();
                        }
                        else
                        {
                            // Declining opens the mortgage for update instead of deleting it.
                            // After that edit, OnRefreshParent runs rather than RefreshCollection.
                            var savDel = new MortgageOperationEditWinForm();
                            _view.MortgageOperationEditForm.Execute(ExecuteType.Update,
                                 GetDAO<DAL.Registration.MortgageOperationDAO>().
                                                            GetById(SelectedItem.Id),
                                 item => OnRefreshParent());
                        }
                    }
                }
                else if (SelectedItem.OperationType_Id == /*Регистрационные действия с механизмом*/ 25 ||
                    SelectedItem.OperationType_Id == PlatformOperationTypeConsts.CarAggregateWithoutPsmOperation ||
                    SelectedItem.OperationType_Id == PlatformOperationTypeConsts.CarDuplicateOperation)
                {
                    using (var unitOfWork = new UnitOfWork(false))
                    {
                        var dao = new DAL.Registration.CarOperationDAO(unitOfWork);
                        // DeleteChangeOperation receives the entity loaded by Id within the same
                        // unit of work, not the Id itself.
                        dao.DeleteChangeOperation(dao.GetById(SelectedItem.Id));

                        RefreshCollection();
                    }
                }
                else if (SelectedItem.OperationType_Id == /*Операции с картой*/14)
                {
                    using (var unitOfWork = new UnitOfWork(false))
                    {
                        var dao = new DAL.Registration.CarDeregistrationOperationDAO(unitOfWork);
                        dao.DeleteAndCommit(SelectedItem.Id);
                        RefreshCollection();
                    }
                }
            }

        }

        protected override void Print()
        {
            var forPrint = new List<OperationView>();
            var dataCollection = DataCollection.GetForPrint();
            for (int i = 0; i < dataCollection.Count; i++)
            {
                forPrint.Add(dataCollection.GetItemAt(i) as OperationView);
            }
            // StartDate and EndDate come from the base register model and are passed along with
            // the rows. ClientOptionManager.TemplatesType is passed as the template setting.
            OperationBlankExcelManager.PrintForRegisterOperation(forPrint, StartDate, EndDate, Current.Inspectorate.Name, ClientOptionManager.TemplatesType);
        }

        protected override PersonOperationPage OperationType
        {
            // Identifies this model to the base class as the register-operation page.
            get { return PersonOperationPage.RegisterOperation; }
        }
    }
}
