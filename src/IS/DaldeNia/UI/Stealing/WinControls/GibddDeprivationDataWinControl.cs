/*
 * Person card tab listing the person's GIBDD deprivations of the right to drive; the base control
 * builds the tab and its grid from the constructor's arguments.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Stealing.Views;

namespace IS.DaldeNia.UI.Stealing.WinControls
{
    /// <summary>
    /// The person card's tab «Лишения ГИБДД».
    /// </summary>
    public class GibddDeprivationDataWinControl : PersonTabDataWinControl<GibddDeprivation>, IGibddDeprivationDataView
    {
        /// <summary>
        /// After the tab caption come pairs of field name and column caption, one pair per grid
        /// column, so the list must stay in pairs.
        /// </summary>
        public GibddDeprivationDataWinControl()
            : base("Лишения ГИБДД", "DecisionNumber", "Номер постановления", "DecisionDate", "Дата постановления", "BeginDate", "Начало лишения", "EndDate", "Окончание лишения")
        {
        }
    }
}
