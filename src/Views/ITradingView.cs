/*
 * An edit view contract that adds a typed edit form for the trading special-document block entity.
 */
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Operation.EditWinForms;

namespace IS.DaldeNia.UI.Operation.Views
{
    public interface ITradingView : IEditView
    {
        #region Формы сущностей
        
        /// <summary>
        /// Блок специальных документов
        /// </summary>
        IExecutableForm<TradingSpecialDocumentBlock> TraidingSpecialDocumentBlockEditForm { get; }

        #endregion
    }
}
