using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// A list form that hands back several records. Execute is modal.
    /// </summary>
    public interface IExecutableDataForm
    {
        void Execute(DataFormExecuteType executeType, AfterExecuteActionList<object> actionList, object[] properties, bool withList);
    }
}
