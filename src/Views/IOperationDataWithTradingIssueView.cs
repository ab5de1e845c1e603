/*
 * Operation list view that can be saved and exposes separate edit forms for plain operations,
 * medical certificate operations, trading organization issue waybills and attraction issue
 * reference operations, each form typed by the entity it edits.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.Views
{
    /// <summary>
    /// Экран списка Операций с функциями работы с МО и ОТ
    /// </summary>
    public interface IOperationDataWithTradingIssueView : IOperationDataView<OperationView>, ISaveForm
    {
        IExecutableForm<Platform.Core.Data.Operation> OperationEditForm { get; }
        IExecutableForm<MedicalCertificateOperation> MedicalCertificateOperationEditForm { get; }
        IExecutableForm<TradingOrganizationIssueWaybill> TradingOrganizationIssueWaybillEditForm { get; }
        IExecutableForm<AttractionIssueReferenceOperation> AttractionIssueCertificateOfActionsEditForm { get; }
    }
    
}
