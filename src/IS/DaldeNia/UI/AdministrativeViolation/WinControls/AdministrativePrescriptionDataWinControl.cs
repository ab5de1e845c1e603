/*
 * Declares the prescriptions tab by handing its caption and columns to PersonTabDataWinControl;
 * implementing IAdministrativePrescriptionDataView lets the matching view model take it as its
 * view.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.AdministrativeViolation.Views;

namespace IS.DaldeNia.UI.AdministrativeViolation.WinControls
{
    /// <summary>
    /// The person card's tab «Предписания».
    /// </summary>
    public class AdministrativePrescriptionDataWinControl : PersonTabDataWinControl<AdministrativePrescription>, IAdministrativePrescriptionDataView
    {
        /// <summary>
        /// Caption, then four property and header pairs, nine arguments in all: number, date,
        /// content, due date.
        /// </summary>
        public AdministrativePrescriptionDataWinControl()
            : base("Предписания", "Number", "Номер", "PrescriptionDate", "Дата предписания", "Content", "Содержание", "ExecutionDate", "Срок исполнения")
        {
        }
    }
}
