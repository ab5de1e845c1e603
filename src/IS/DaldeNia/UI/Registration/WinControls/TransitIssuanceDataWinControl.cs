/*
 * Lists the person's transit issuances in a person card tab.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.Registration.WinControls
{
    /// <summary>
    /// The person card's tab «Транзит».
    /// </summary>
    public class TransitIssuanceDataWinControl : PersonTabDataWinControl<TransitIssuance>, IOperationDataView<TransitIssuance>
    {
        /// <summary>
        /// Pairs after the caption: a TransitIssuance property and its column header, ending with
        /// the transit plate number and issue date.
        /// </summary>
        public TransitIssuanceDataWinControl()
            : base("Транзит", "Mark", "Марка", "FactoryNumber", "Заводской номер", "TransitNumber", "Номер транзитного знака", "IssueDate", "Дата выдачи")
        {
        }
    }
}
