/*
 * A person card tab listing unscheduled revisions, with the same two columns as the scheduled tab.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Revision.Views;

namespace IS.DaldeNia.UI.Revision.WinControls
{
    /// <summary>
    /// The person card's tab «Внеплановые проверки».
    /// </summary>
    public class RevisionUnscheduledDataWinControl : PersonTabDataWinControl<Core.Data.Revision>, IRevisionUnscheduledDataView
    {
        /// <summary>
        /// Each pair after the caption is a property and its column header.
        /// </summary>
        public RevisionUnscheduledDataWinControl()
            : base("Внеплановые проверки", "RevisionDate", "Дата проверки", "Result", "Результат")
        {
        }
    }
}
