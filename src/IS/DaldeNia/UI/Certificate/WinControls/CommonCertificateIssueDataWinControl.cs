/*
 * Declares the certificates tab by handing its caption and columns to PersonTabDataWinControl;
 * implementing ICertificateOperation lets CommonCertificateIssueDataViewModel take it as its view.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Certificate.Views;

namespace IS.DaldeNia.UI.Certificate.WinControls
{
    /// <summary>
    /// The person card's tab «Удостоверения».
    /// </summary>
    public class CommonCertificateIssueDataWinControl : PersonTabDataWinControl<CommonCertificateOperation>, ICertificateOperation
    {
        /// <summary>
        /// Caption, then six property and header pairs, ending with the IsTemp flag column.
        /// </summary>
        public CommonCertificateIssueDataWinControl()
            : base("Удостоверения", "Serie", "Серия", "Number", "Номер", "Categories", "Категории", "IssueDate", "Дата выдачи", "ValidDate", "Действительно до", "IsTemp", "Временное")
        {
        }
    }
}
