/*
 * Declares the violations tab by handing its caption and columns to PersonTabDataWinControl;
 * implementing IAdministrativeViolationDataView lets the matching view model take it as its view.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.AdministrativeViolation.Views;

namespace IS.DaldeNia.UI.AdministrativeViolation.WinControls
{
    /// <summary>
    /// The person card's tab «Правонарушения».
    /// </summary>
    public class AdministrativeViolationDataWinControl : PersonTabDataWinControl<AdministrativeViolationView>, IAdministrativeViolationDataView
    {
        /// <summary>
        /// Caption, then property and header pairs: date, article, fine and the paid flag.
        /// </summary>
        public AdministrativeViolationDataWinControl()
            : base("Правонарушения", "ViolationDate", "Дата нарушения", "Article", "Статья", "Fine", "Штраф", "IsPaid", "Оплачен")
        {
        }
    }
}
