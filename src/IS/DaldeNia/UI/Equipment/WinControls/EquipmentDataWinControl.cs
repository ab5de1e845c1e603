/*
 * Shows a person's equipment as a person card tab.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Equipment.Views;

namespace IS.DaldeNia.UI.Equipment.WinControls
{
    /// <summary>
    /// The person card's tab «Оборудование».
    /// </summary>
    public class EquipmentDataWinControl : PersonTabDataWinControl<Core.Data.Equipment>, IEquipmentDataView
    {
        /// <summary>
        /// After the tab caption come field names, each followed by its column header: name, serial
        /// number and check date.
        /// </summary>
        public EquipmentDataWinControl()
            : base("Оборудование", "Name", "Оборудование", "SerialNumber", "Заводской номер", "CheckDate", "Дата поверки")
        {
        }
    }
}
