/*
 * A person card tab listing scheduled revisions by date and result.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Revision.Views;

namespace IS.DaldeNia.UI.Revision.WinControls
{
    /// <summary>
    /// The person card's tab «Плановые проверки».
    /// </summary>
    public class RevisionScheduledDataWinControl : PersonTabDataWinControl<Core.Data.Revision>, IRevisionScheduledDataView
    {
        /// <summary>
        /// Pairs after the caption: a Revision property, then its column header.
        /// </summary>
        public RevisionScheduledDataWinControl()
            : base("Плановые проверки", "RevisionDate", "Дата проверки", "Result", "Результат")
        {
        }
    }
}
