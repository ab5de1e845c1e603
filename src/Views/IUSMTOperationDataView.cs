/*
 * A generic operation data view that can also save. It opens a USMT information message edit form
 * and a car lookup form, and refreshes its grid. Rows must report validation errors through
 * IDataErrorInfo.
 */
using System.ComponentModel;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Operation.Views
{
    public interface IUSMTOperationDataView<T> : IOperationDataView<T>,
        ISaveForm where T : IDataErrorInfo
    {
        //формы редактирования
        IExecutableForm<USMTInformationMessage> InformationMessageEditForm { get; }
        IExecutableDataForm<CarView> USMTCarFoundDataWinForm { get; }


        void UpdateGrid();
    }
}
