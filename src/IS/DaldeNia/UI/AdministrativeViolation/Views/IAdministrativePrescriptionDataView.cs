using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.AdministrativeViolation.Views
{
    /// <summary>
    /// The list of the person's prescriptions.
    /// </summary>
    public interface IAdministrativePrescriptionDataView : IOperationDataView<AdministrativePrescription>
    {
    }
}
