/*
 * Lists the cars that match an information message's work number and certificate series and
 * number. The constructor reads the search parameters from a positional object array, whose first
 * element is the option type, checks the array length for that type and loads the grid straight
 * away. RefreshCollection adds the inspection date and the short-message flag only for the checkup
 * operation type. Both the toolbar and Show lead only to the owner card.
 */
using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.DAL.NSI;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    /// <summary>
    /// ViewModel поиска машин по данным информационного сообщения
    /// </summary>
    public class USMTCarFoundDataViewModel : AbstractRegisterDataViewModel<CarView, Car, CarViewDAO, IOperationDataView<Car>>
    {
        #region Поля
        /// <summary>
        /// Номер рабочей
        /// </summary>
        private string workNumber;
        /// <summary>
        /// Серия СТС\ПСМ
        /// </summary>
        private string certificateSeries;
        /// <summary>
        /// Номер СТС\ПСМ
        /// </summary>
        private string certificateNumber;
        /// <summary>
        /// Дата осмотра, необходимо для обработки операции техосмотра
        /// </summary>
        private DateTime inspectionDate;
        /// <summary>
        /// Тип операции, поиск проводиться в зависимости от этого параметра
        /// </summary>
        private long optionType;
        /// <summary>
        /// Признак того, что операция по краткому сообщению регистрации
        /// </summary>
        private bool isShortFound;
        #endregion
        #region Конструкторы
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="view"></param>
        /// <param name="properties"></param>
        public USMTCarFoundDataViewModel(IOperationDataView<Car> view, object[] properties)
            : base(view)
        {
            // Empty-string defaults mean an option type outside both branches still queries with
            // non-null strings.
            workNumber = String.Empty;
            certificateSeries = String.Empty;
            certificateNumber = String.Empty;

            // An empty array throws. A first element that is not a boxed long fails when it is
            // unboxed.
            if (properties.Length > 0)
            {
                optionType = (long)properties[0];
                if (optionType == PlatformOperationTypeConsts.CheckupOperation)
                {
                        // Checkup layout is [type, workNumber, series, number, inspectionDate],
                        // with an optional sixth element for isShortFound. With five elements,
                        // isShortFound stays false.
                        if (properties.Length == 5 || properties.Length == 6)
                        {
                            workNumber = (string)properties[1];
                            certificateSeries = (string)properties[2];
                            certificateNumber = (string)properties[3];
                            inspectionDate = (DateTime)properties[4];
                            if (properties.Length == 6)
                            {
                                isShortFound = (bool)properties[5];
                            }
                        }
                        else throw new Exception("Ошибка в количестве переданных свойств для поиска машин!");
                }
                else if (optionType == 14L)
                {
                        // For type 14L exactly four elements are expected, and inspectionDate
                        // keeps its default value. For any other type only the first element is
                        // read.
                        if (properties.Length == 4)
                        {
                            workNumber = (string)properties[1];
                            certificateSeries = (string)properties[2];
                            certificateNumber = (string)properties[3];
                        }
                        else throw new Exception("Ошибка в количестве переданных свойств для поиска машин!");
                }
            }
            else throw new Exception("Не были переданы свойства для поиска машин!");
            // Loading happens inside the constructor, so every search field must be assigned
            // before this call.
            RefreshCollection();
        }
        #endregion
        #region Методы
        /// <summary>
        /// Обновляет все записи в коллекции по заданному условию
        /// </summary>
        /// <param name="item">Не используется</param>
        protected override void RefreshCollection(CarView item)
        {
            if (optionType == PlatformOperationTypeConsts.CheckupOperation)
            {
                CollectionHelper.Refresh(DataCollection, Client.GetCarByWorkNumberAndSvr(optionType, workNumber, certificateSeries, certificateNumber, inspectionDate, isShortFound));
            }
            else
            {
                // Non-checkup types use the four-argument overload, without the date and the short
                // flag.
                CollectionHelper.Refresh(DataCollection, Client.GetCarByWorkNumberAndSvr(optionType, workNumber, certificateSeries, certificateNumber));
            }
        }

        /// <summary>
        /// Перегружаем свойство
        /// </summary>
        protected override PersonOperationPage OperationType
        {
            get
            {
                return PersonOperationPage.Registration;
            }
        }

        /// <summary>
        /// «Показать карточку»
        /// </summary>
        protected override void Show()
        {
            // The card for this list is the owner card of the selected car.
            ShowPerson();
        }

        /// <summary>
        /// Создание панели
        /// </summary>
        protected override void CreateToolBar()
        {
            Bars.Clear();

            Bars.Clear();
            BarModel basic = new BarModel();
            basic.Commands.Add(ShowPersonCommand);
            Bars.Add(basic);
        }

        /// <summary>
        /// «Печать»
        /// </summary>
        protected override void Print()
        {
        }
        #endregion
    }
}
