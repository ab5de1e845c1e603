/*
 * Declares the attractions tab by handing its caption and columns to PersonTabDataWinControl;
 * implementing IAttractionDataView lets the matching view model take it as its view.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Attraction.Views;

namespace IS.DaldeNia.UI.Attraction.WinControls
{
    /// <summary>
    /// The person card's tab «Аттракционы».
    /// </summary>
    public class AttractionRegistrationOperationDataWinControl : PersonTabDataWinControl<AttractionRegistrationOperation>, IAttractionDataView
    {
        /// <summary>
        /// Caption, then four property and header pairs: name, factory number, registration number,
        /// registration date.
        /// </summary>
        public AttractionRegistrationOperationDataWinControl()
            : base("Аттракционы", "Name", "Аттракцион", "FactoryNumber", "Заводской номер", "RegistrationNumber", "Регистрационный номер", "RegistrationDate", "Дата регистрации")
        {
        }
    }
}
