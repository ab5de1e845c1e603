/*
 * Person card tab «Такси» listing the person's taxi permits with number, plate, issue date and
 * expiry.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.Taxi.WinControls
{
    /// <summary>
    /// The person card's tab «Такси».
    /// </summary>
    public class TaxiOperationDataWinControl : PersonTabDataWinControl<Core.Data.Taxi>, IOperationDataView<Core.Data.Taxi>
    {
        /// <summary>
        /// Field name and caption alternate, one pair per grid column.
        /// </summary>
        public TaxiOperationDataWinControl()
            : base("Такси", "PermitNumber", "Номер разрешения", "CarNumber", "Гос. номер", "IssueDate", "Дата выдачи", "ValidDate", "Действительно до")
        {
        }
    }
}
