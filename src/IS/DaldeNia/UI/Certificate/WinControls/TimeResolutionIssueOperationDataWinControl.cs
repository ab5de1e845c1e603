/*
 * Declares the permits tab; it serves as the plain IOperationDataView that
 * TimeResolutionIssueOperationDataViewModel takes.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.Certificate.WinControls
{
    /// <summary>
    /// The person card's tab «Разрешения».
    /// </summary>
    public class TimeResolutionIssueOperationDataWinControl : PersonTabDataWinControl<TimeResolutionIssueOperation>, IOperationDataView<TimeResolutionIssueOperation>
    {
        /// <summary>
        /// Caption, then four property and header pairs: series, number, issue date, valid-until
        /// date.
        /// </summary>
        public TimeResolutionIssueOperationDataWinControl()
            : base("Разрешения", "Serie", "Серия", "Number", "Номер", "IssueDate", "Дата выдачи", "ValidDate", "Действительно до")
        {
        }
    }
}
