/*
 * Shows the person's machines in the registration tab of the person card, with the columns set in
 * the constructor.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.WinControls
{
    /// <summary>
    /// The person card's tab «Регистрация».
    /// </summary>
    public class CarDataWinControl : PersonTabDataWinControl<CarView>, ICarDataControlView
    {
        /// <summary>
        /// Pairs follow the caption: a CarView property, then its column header.
        /// </summary>
        public CarDataWinControl()
            : base("Регистрация", "Mark", "Марка", "FactoryNumber", "Заводской номер", "RegistrationNumber", "Гос. номер", "RegistrationDate", "Дата регистрации", "IsActive", "Зарегистрирована")
        {
        }
    }
}
