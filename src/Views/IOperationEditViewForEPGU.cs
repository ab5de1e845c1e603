/*
 * A view contract that exposes one typed edit form per EPGU request kind: education licence
 * statement, pretension commission, technical estimation of vehicles and car registration.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.Views
{
    public interface IOperationEditViewForEPGU
    {
        /// <summary>
        /// Each property returns the form for editing the entity it is typed by.
        /// </summary>
        IExecutableForm<EPGUEducationLicenseStatement> EPGUEducationLicenseStatementEditForm { get; }
        IExecutableForm<EPGUPretentionComission> EPGUPretentionComissionEditForm { get; }

        /// <summary>
        /// Техническая экспертиза ТС
        /// </summary>
        IExecutableForm<EPGUTechnicalEstimation> EPGUTechnicalEstimationEditForm { get; }

        IExecutableForm<EPGUCarRegistrationStatement> EPGUCarRegistrationStatementEditForm { get; }
    }
}
