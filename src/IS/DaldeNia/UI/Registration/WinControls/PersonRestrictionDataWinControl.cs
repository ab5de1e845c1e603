/*
 * Shows the restrictions placed on the person as a tab of the person card.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.WinControls
{
    /// <summary>
    /// The person card's tab «Ограничения».
    /// </summary>
    public class PersonRestrictionDataWinControl : PersonTabDataWinControl<PersonRestriction>, IPersonRestrictionDataView
    {
        /// <summary>
        /// After the caption come pairs: a PersonRestriction property and its header, with Note
        /// shown as the basis.
        /// </summary>
        public PersonRestrictionDataWinControl()
            : base("Ограничения", "Kind", "Ограничение", "RestrictionDate", "Дата наложения", "RemovingDate", "Дата снятия", "Note", "Основание")
        {
        }
    }
}
