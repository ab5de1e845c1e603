/*
 * A person card tab over TempRegistrationOperation rows, with the same columns as the temporary
 * registration tab under another caption.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.Registration.WinControls
{
    /// <summary>
    /// The person card's tab «Осмотры в других инспекциях».
    /// </summary>
    public class CheckupOtherInspectorateDataWinControl : PersonTabDataWinControl<TempRegistrationOperation>, IOperationDataView<TempRegistrationOperation>
    {
        /// <summary>
        /// Pairs after the caption give each property and its column header.
        /// </summary>
        public CheckupOtherInspectorateDataWinControl()
            : base("Осмотры в других инспекциях", "Mark", "Марка", "FactoryNumber", "Заводской номер", "BeginDate", "Дата начала", "EndDate", "Дата окончания")
        {
        }
    }
}
