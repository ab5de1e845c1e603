/*
 * Declares the training documents tab; it serves as the plain IOperationDataView that
 * EducationDocumentDataViewModel takes.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.Certificate.WinControls
{
    /// <summary>
    /// The person card's tab «Учебные документы».
    /// </summary>
    public class EducationDocumentDataWinControl : PersonTabDataWinControl<EducationDocument>, IOperationDataView<EducationDocument>
    {
        /// <summary>
        /// Caption, then property and header pairs: series, number, issue date, school.
        /// </summary>
        public EducationDocumentDataWinControl()
            : base("Учебные документы", "Serie", "Серия", "Number", "Номер", "IssueDate", "Дата выдачи", "Organization", "Учебное заведение")
        {
        }
    }
}
