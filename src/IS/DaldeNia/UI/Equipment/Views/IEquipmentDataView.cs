using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Equipment.Views
{
    /// <summary>
    /// The list of the person's equipment.
    /// </summary>
    public interface IEquipmentDataView : IOperationDataView<Core.Data.Equipment>
    {
    }
}
