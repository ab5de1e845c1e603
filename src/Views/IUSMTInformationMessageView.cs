/*
 * An operation data view over USMT information messages. It can open query forms of several kinds
 * and exposes an edit form for the messages.
 */
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Operation.Views
{
    public interface IUSMTInformationMessageView : IOperationDataView<USMTInformationMessage>
    {
        void QueryPsmEditForm();
        /// <summary>
        /// Three of the query methods take a long type argument; the others take no arguments.
        /// </summary>
        void QueryGRZEditForm(long type);
        void QueryJurAndPhyPersonEditForm(long type);
        void QueryNumberedAggregatesEditForm();
        void QueryPersonEditForm();
        void QuerySpecialProductsEditForm();
        void QueryDataForThePeriodEditForm(long type);
        void QueryStatusClaimEditForm();

        // Формы редактирования
        IExecutableForm<USMTInformationMessage> InformationMessageEditForm { get; }
    }
}
