/*
 * Declares the reports tab by handing its caption and columns to PersonTabDataWinControl;
 * implementing IPresentmentDataView lets the matching view model take it as its view.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.AdministrativeViolation.Views;

namespace IS.DaldeNia.UI.AdministrativeViolation.WinControls
{
    /// <summary>
    /// The person card's tab «Протоколы о пресечении».
    /// </summary>
    public class PresentmentDataWinControl : PersonTabDataWinControl<Presentment>, IPresentmentDataView
    {
        /// <summary>
        /// Caption, then property and header pairs: number, date, note.
        /// </summary>
        public PresentmentDataWinControl()
            : base("Протоколы о пресечении", "Number", "Номер", "PresentmentDate", "Дата протокола", "Note", "Примечание")
        {
        }
    }
}
