/*
 * Lists the person's temporary registrations as a person card tab, with the columns fixed by the
 * constructor.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.WinControls
{
    /// <summary>
    /// The person card's tab «Временная регистрация».
    /// </summary>
    public class CarTempRegistrationOperationDataWinControl : PersonTabDataWinControl<TempRegistrationOperation>, ITempRegistrationOperationDataView
    {
        /// <summary>
        /// After the caption, pairs of a TempRegistrationOperation property and its header:
        /// machine, factory number, start and end dates.
        /// </summary>
        public CarTempRegistrationOperationDataWinControl()
            : base("Временная регистрация", "Mark", "Марка", "FactoryNumber", "Заводской номер", "BeginDate", "Дата начала", "EndDate", "Дата окончания")
        {
        }
    }
}
