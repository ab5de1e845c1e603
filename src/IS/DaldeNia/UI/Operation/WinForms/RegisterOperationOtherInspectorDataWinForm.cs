using IS.DaldeNia.UI.Operation.ViewModels;
using RegisterViewModel = IS.DaldeNia.UI.Common.ViewModels.AbstractRegisterDataViewModel<IS.DaldeNia.Core.Data.OperationView, IS.DaldeNia.Platform.Core.Data.Operation,
    IS.DaldeNia.DAL.Operation.OperationViewDAO, IS.DaldeNia.UI.Common.ViewModels.IDataView<IS.DaldeNia.Platform.Core.Data.Operation>>;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// The register of operations that other inspectorates made for the persons of the chosen inspectorate: the
    /// register of operations' form with its own view model.
    /// </summary>
    public class RegisterOperationOtherInspectorDataWinForm : RegisterOperationDataWinForm
    {
        public RegisterOperationOtherInspectorDataWinForm()
        {
            Text = "Реестр операций других инспекций";
        }

        protected override RegisterViewModel CreateRegisterViewModel()
        {
            return new RegisterOperationOtherInspectorDataViewModel(this);
        }
    }
}
