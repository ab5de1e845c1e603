using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// The edit form of a certificate of registration actions on an attraction. Not written yet (issue 11): opening it says so.
    /// </summary>
    public class AttractionIssueCertificateOfActionsEditForm : IExecutableForm<AttractionIssueReferenceOperation>
    {
        public void Execute(ExecuteType executeType, AttractionIssueReferenceOperation item = null, AfterExecuteAction<AttractionIssueReferenceOperation> after = null, params object[] properties)
        {
            Execute();
        }

        public void Execute()
        {
            MessageBox.Show("Форма справки о регистрационных действиях с аттракционом ещё не подключена.", "Справка по аттракциону");
        }
    }
}
