using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// The edit form of a theory exam on traffic rules with a medical certificate. Not written yet (issue 11): opening it says so.
    /// </summary>
    public class MedicalCertificateOperationEditWinForm : IExecutableForm<MedicalCertificateOperation>
    {
        public void Execute(ExecuteType executeType, MedicalCertificateOperation item = null, AfterExecuteAction<MedicalCertificateOperation> after = null, params object[] properties)
        {
            Execute();
        }

        public void Execute()
        {
            MessageBox.Show("Форма экзамена с медицинской справкой ещё не подключена.", "Экзамен по ПДД");
        }
    }
}
