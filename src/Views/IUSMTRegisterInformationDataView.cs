using System.ComponentModel;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Operation.Views
{
    /// <summary>
    /// Register information view; T must implement IDataErrorInfo so the form can validate rows
    /// before saving.
    /// </summary>
    public interface IUSMTRegisterInformationDataView<T> : IOperationDataView<T>,
        ISaveForm where T : IDataErrorInfo
    {
        // Обновить грид операций
        void UpdateGrid();
        // Обновить грид исключенных реквизитов из ОПС
        void UpdateExcludeGrid();
        // Форма редактирования исключенных реквизитов ОПС
        IExecutableForm<USMTExcludeDateFromTheRegistry> EditExcludeForm { get; }
    }
}
