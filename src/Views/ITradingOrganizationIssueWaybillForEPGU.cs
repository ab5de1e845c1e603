/*
 * A contract that gives access to the edit form for the EPGU waybill for issuing blanks to a
 * manufacturer.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.Views
{
    public interface ITradingOrganizationIssueWaybillForEPGU
    {
        // Накладная на выдачу бланков изготовителем
        IExecutableForm<EPGUIssueBlankToManufacturer> EPGUIssueBlankToManufacturerEditForm { get; }
    }
}
