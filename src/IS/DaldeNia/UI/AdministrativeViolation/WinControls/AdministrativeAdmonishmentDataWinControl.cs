/*
 * Declares the admonishments tab by handing its caption and columns to PersonTabDataWinControl;
 * implementing IAdministrativeAdmonishmentDataView lets the matching view model take it as its
 * view.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.AdministrativeViolation.Views;

namespace IS.DaldeNia.UI.AdministrativeViolation.WinControls
{
    /// <summary>
    /// The person card's tab «Устные замечания».
    /// </summary>
    public class AdministrativeAdmonishmentDataWinControl : PersonTabDataWinControl<AdministrativeAdmonishment>, IAdministrativeAdmonishmentDataView
    {
        /// <summary>
        /// After the caption come pairs of row property and column header: date, then text.
        /// </summary>
        public AdministrativeAdmonishmentDataWinControl()
            : base("Устные замечания", "AdmonishmentDate", "Дата замечания", "Note", "Содержание")
        {
        }
    }
}
